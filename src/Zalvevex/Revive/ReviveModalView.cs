/*
 * An empty MonoBehaviour for the revive modal, and a unique Ui component that holds it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.Revive
{
    public class ReviveModalView : MonoBehaviour
    {
    }

    [Ui, Unique]
    public class ReviveModalViewComponent : IComponent
    {
        public ReviveModalView view;
    }
}
