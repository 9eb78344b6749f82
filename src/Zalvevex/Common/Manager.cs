using UnityEngine;

namespace Zalvevex.Common
{
    /// <summary>
    /// Scene singleton: Instance finds the one object of T, or creates it.
    /// </summary>
    public abstract class Manager<T> : MonoBehaviour where T : Manager<T>, new()
    {
        static T _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return _instance;
            }
        }
    }
}
