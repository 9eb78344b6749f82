/*
 * Stores a scene's ambient light and fog settings as an asset, so they can be captured from and
 * written back to Unity's global RenderSettings. ReadCurrentSceneData copies every stored value
 * from RenderSettings, and Apply writes them all back, so a read followed by an apply leaves the
 * scene as it was. SubSceneManager calls Apply after loading a sub-scene that has a preset.
 */
using Zalvevex.Common.PropertyDrawers;
using UnityEngine;

namespace Zalvevex.Common
{
    public class LightingPreset : ScriptableObject
    {
        public UnityEngine.Rendering.AmbientMode ambientMode;
        /// <summary>
        /// Each Toggle ties a field to another field and its listed values. The sky, equator and
        /// ground colors go with Trilight ambient mode, and ambientColor goes with Flat.
        /// </summary>
        [Toggle("ambientMode", "Trilight")] 
        public Color skyColor;
        [Toggle("ambientMode", "Trilight")]
        public Color equatorColor;
        [Toggle("ambientMode", "Trilight")]
        public Color groundColor;
        [Toggle("ambientMode", "Flat")]
        public Color ambientColor;
        /// <summary>
        /// Range keeps the inspector value between 0 and 8.
        /// </summary>
        [Range(0.0f, 8.0f)] 
        public float ambientIntensity;
        public bool fogEnabled;
        [Toggle("fogEnabled")] 
        public Color fogColor;
        [Toggle("fogEnabled")] 
        public FogMode fogMode;
        /// <summary>
        /// Density is tied to the two exponential fog modes, while start and end distances are tied
        /// to linear mode.
        /// </summary>
        [Toggle("fogMode", "Exponential", "ExponentialSquared")]
        public float fogDensity;
        [Toggle("fogMode", "Linear")] 
        public float fogStart;
        [Toggle("fogMode", "Linear")] 
        public float fogEnd;

        public void ReadCurrentSceneData()
        {
            ambientMode = RenderSettings.ambientMode;
            equatorColor = RenderSettings.ambientEquatorColor;
            skyColor = RenderSettings.ambientSkyColor;
            groundColor = RenderSettings.ambientGroundColor;
            ambientColor = RenderSettings.ambientLight;
            ambientIntensity = RenderSettings.ambientIntensity;
            fogEnabled = RenderSettings.fog;
            fogMode = RenderSettings.fogMode;
            fogColor = RenderSettings.fogColor;
            fogDensity = RenderSettings.fogDensity;
            fogStart = RenderSettings.fogStartDistance;
            fogEnd = RenderSettings.fogEndDistance;
        }

        public void Apply()
        {
            RenderSettings.ambientEquatorColor = equatorColor;
            RenderSettings.ambientSkyColor = skyColor;
            RenderSettings.ambientGroundColor = groundColor;
            RenderSettings.ambientLight = ambientColor;
            RenderSettings.ambientIntensity = ambientIntensity;
            RenderSettings.fog = fogEnabled;
            RenderSettings.fogMode = fogMode;
            RenderSettings.fogColor = fogColor;
            RenderSettings.fogDensity = fogDensity;
            RenderSettings.fogStartDistance = fogStart;
            RenderSettings.fogEndDistance = fogEnd;
            RenderSettings.ambientMode = ambientMode;
        }
    }
}
