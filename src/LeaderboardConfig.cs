using System;
using System.Collections.Generic;
using UnityEngine;

public class LeaderboardConfig : ScriptableObject
{
    [Serializable]
    public class Definition
    {
        public string id;
        
        public string iosId;
        public string androidId;
        public string devAndroidId;
    }

    public List<Definition> leaderboards = new List<Definition>();
    public Dictionary<string, Definition> leaderboardConfigMap = new Dictionary<string, Definition>();
    
    public void Init()
    {
        foreach (Definition def in leaderboards)
        {
            if (!leaderboardConfigMap.ContainsKey(def.id))
            {
                leaderboardConfigMap.Add(def.id, def);
            }
        }
    }

    public string GetPlatformDependentId(string leaderboardId)
    {
        if (leaderboardConfigMap.Count == 0)
        {
            Init();
        }
        
        if (leaderboardConfigMap.TryGetValue(leaderboardId, out Definition leaderboardDef))
        {
#if UNITY_IOS
            return leaderboardDef.iosId;
#else
            return leaderboardDef.androidId;
#endif
        }
        
        Debug.LogError("Leaderboard: " + leaderboardId + " not found in definition!");
        return null;
    }
}
