/*
 * Loads, finds and unloads additive sub-scenes, and caches a map from scene name to the SubScene
 * component at each scene's root. All public members are static and work through the Instance from
 * the Manager base class, which also runs the load coroutines. LoadRoutine reuses a sub-scene that
 * is already present. Otherwise it loads the scene additively and waits, then applies the lighting
 * preset and passes the result to the callback.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System;

namespace Zalvevex.Common
{
    public class SubSceneManager : Manager<SubSceneManager>
    {
        private AsyncOperation _loadOp = null;

        private Dictionary<string, SubScene> _scenes = new Dictionary<string, SubScene>();

        // Helpers
        public static bool IsSubSceneLoaded(string sceneName)
        {
            return GetSubScene(sceneName) != null;
        }
        public static SubScene GetSubScene(string sceneName)
        {
            SubScene result;

            // The cache is checked first; an entry whose object was destroyed is scanned for again.
            if (Instance._scenes.TryGetValue(sceneName, out result) && result != null)
            {
                return result;
            }
            
            //look across all scenes
            GameObject[] subsceneObjs = GameObject.FindGameObjectsWithTag(SubScene.TAG);

            // Every SubScene found during the scan is cached under its SceneName, not just the
            // requested one, so later lookups for those names hit the cache.
            for (int i = 0; i < subsceneObjs.Length; i++)
            {
                GameObject subsceneObj = subsceneObjs[i];

                result = subsceneObj.GetComponent<SubScene>();

                if (result != null)
                {
                    Instance._scenes[result.SceneName] = result;
                    
                    //if this is the requested scene, return it immediately
                    if (result.SceneName == sceneName)
                    {
                        return result;
                    }
                }
            }

            return null;
        }
        public static IEnumerable<SubScene> GetAllSubScenes()
        {
            // Returns only scenes already cached by GetSubScene; no scan is made.
            return Instance._scenes.Values;
        }
        public static void LoadSubScene(string sceneName, Action<SubScene> callback, string odrTag = null)
        {
            Instance.StartCoroutine(LoadRoutine(sceneName, callback, String.IsNullOrEmpty(odrTag) ? string.Empty : odrTag.ToLower()));
        }
        public static void UnloadSubScene(string sceneName, bool unloadResources = false)
        {
            // The cache entry is removed only when a scene with that name is loaded, but
            // unloadResources still triggers UnloadUnusedAssets either way.
            if (SceneManager.GetSceneByName(sceneName).IsValid())
            {
                SceneManager.UnloadSceneAsync(sceneName);
                Instance._scenes.Remove(sceneName);
            }

            if (unloadResources)
            {
                Resources.UnloadUnusedAssets();
            }
        }
        public static void StopLoadRoutines()
        {
            Instance.StopAllCoroutines();
        }
        public static float LoadProgress
        {
            // With no load in progress the value is 1, so a finished or never-started load reads
            // as complete.
            get { return Instance._loadOp != null ? Instance._loadOp.progress : 1.0f; }
        }

        // Helpers
        protected static IEnumerator LoadRoutine(string sceneName, Action<SubScene> callback, string odrTag)
        {
            SubScene subScene = GetSubScene(sceneName);

            if (subScene == null)
            {
                Instance._loadOp = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);

                if (Instance._loadOp != null)
                {
                    yield return Instance._loadOp;
                }

                Instance._loadOp = null;
                
                subScene = GetSubScene(sceneName);
            }

            if (subScene != null && subScene.LightingPreset != null) {
                subScene.LightingPreset.Apply();
            }

            // subScene is null when no tagged SubScene with a matching name is found after
            // loading, so callbacks must handle null.
            callback(subScene);
        }
    }
}
