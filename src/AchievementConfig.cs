using System;
using System.Collections.Generic;
using UnityEngine;

public class AchievementConfig : ScriptableObject
{
    [Serializable]
    public class  Definition
    {
        public string id;
       
        [Tooltip("Remember about namespaces!")]
        public string iosId;
        public string androidId;
    }

    public List<Definition> achievements = new List<Definition>();
    /// <summary>
    /// Built lazily from achievements; it is not serialized, so it is empty after each load until
    /// Init runs.
    /// </summary>
    public Dictionary<string, Definition> achievementConfigMap = new Dictionary<string, Definition>();
    
    public void Init()
    {
        foreach (Definition def in achievements)
        {
            // On duplicate ids the first definition wins and later ones are ignored.
            if (!achievementConfigMap.ContainsKey(def.id))
            {
                achievementConfigMap.Add(def.id, def);
            }
        }
    }

    public string GetPlatformDependentId(string achievementId)
    {
        // An empty map triggers Init, so an empty achievements list rebuilds on every call.
        if (achievementConfigMap.Count == 0)
        {
            Init();
        }
        
        if (achievementConfigMap.TryGetValue(achievementId, out Definition achDef))
        {
#if UNITY_IOS
            return achDef.iosId;
#else
            return achDef.androidId;
#endif
        }
        
        Debug.LogError("Achievement: " + achievementId + " not found in definition!");
        // Callers receive null for unknown ids and must handle it.
        return null;
    }
}
