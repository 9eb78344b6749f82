/*
 * Meta components for a quest entity's id, tier, config asset and claim flag, plus the listener
 * component that NotifyQuestListenersSystem calls; FlagPrefix changes the prefix of the flag's
 * generated property.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Quests
{
    [Meta]
    public class QuestComponent : IComponent
    {
        public string id;
    }

    [Meta]
    public class QuestTierComponent : IComponent
    {
        public int value;
    }

    [Meta]
    public class QuestAssetComponent : IComponent
    {
        public QuestConfig asset;
    }

    [Meta, FlagPrefix("flag")]
    public class ClaimQuestRewardComponent : IComponent
    {
    }

    [Meta]
    public class QuestListenerComponent : IComponent
    {
        public IQuestListener value;
    }
}
