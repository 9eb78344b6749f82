using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class QuestConfig : ScriptableObject
    {
        [Serializable]
        public class Reward
        {
            public int gold;
        }

        /// <summary>
        /// One reward a tier, by tier index.
        /// </summary>
        public List<Reward> rewards = new List<Reward>();

        public Reward GetReward(int tier) => rewards[tier];
    }
}
