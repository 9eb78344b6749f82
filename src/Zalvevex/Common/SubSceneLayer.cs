/*
 * Serializable pair of a layer name and its scene folder path.
 */
using System;

namespace Zalvevex.Common
{
    [Serializable]
    public class SubSceneLayer
    {
        public string name;
        public string sceneFolderPath;
    }
}
