/*
 * Marks the root object of a sub-scene and carries its asset path, an optional lighting preset and
 * a reference to its scene objects. SubSceneManager finds these objects by the SubScene tag and
 * keys them by SceneName.
 */
using UnityEngine;

namespace Zalvevex.Common
{
    public class SubScene : MonoBehaviour
    {
        public const string TAG = "SubScene";

        [SerializeField, HideInInspector]
        protected string _scenePath;
        [SerializeField]
        protected LightingPreset _lightingPreset;
        
        protected string _name = null;
        protected GameObject _root = null;
        protected bool _isRootCached = false;

        [SerializeField]
        protected GameObject _sceneObjects;

        public string Path { get { return _scenePath; } set { _scenePath = value; } }
        public string SceneName
        {
            get
            {
                // The name is computed once and cached, so setting Path later does not change it.
                if (string.IsNullOrEmpty(_name))
                {
                    // For Assets/Forest.unity, the start is 7 and the length is 13 − 7 = 6, which
                    // gives Forest. A path with no dot gives a negative length, and Substring
                    // throws.
                    int lastFwdSlashIdx = _scenePath.LastIndexOf("/") + 1;
                    int lastDotIdx = _scenePath.LastIndexOf(".") - lastFwdSlashIdx;
                    _name = _scenePath.Substring(lastFwdSlashIdx, lastDotIdx);
                }
                return _name;
            }
        }
        public GameObject SceneObjects { get { return _sceneObjects; } }
        public GameObject Root
        {
            get
            {
                if(!_isRootCached)
                {
                    _root = gameObject;
                    _isRootCached = true;
                }
                return _root;
            }
        }
        public LightingPreset LightingPreset
        {
            get { return _lightingPreset; }
            set {_lightingPreset = value; }
        }
    }
}
