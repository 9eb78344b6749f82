using UnityEngine;

namespace Zalvevex.Common.PropertyDrawers
{
    /// <summary>
    /// Shows a field in the inspector only while another field holds one of the given values.
    /// </summary>
    public class ToggleAttribute : PropertyAttribute
    {
        public readonly string field;
        public readonly string[] values;

        public ToggleAttribute(string field, params string[] values)
        {
            this.field = field;
            this.values = values;
        }
    }
}
