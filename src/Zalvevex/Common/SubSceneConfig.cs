/*
 * Asset listing sub-scene layers. LayerFolderPath returns the folder path of the first layer whose
 * name matches exactly, or null when no layer matches.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Common
{
    public class SubSceneConfig : ScriptableObject
    {
        [SerializeField]
        protected List<SubSceneLayer> _layers;

        public List<SubSceneLayer> Layers { get { return _layers; } }

        public string LayerFolderPath(string layerName)
        {
            SubSceneLayer layerCfg = _layers.Find(l => l.name == layerName);
            
            if (layerCfg != null)
            {
                return layerCfg.sceneFolderPath;
            }

            return null;
        }
    }
}
