/*
 * Passes each meta entity that gained or lost a quest component to every quest listener, looping
 * over the entities and calling all listeners for each one.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Quests
{
    /// <summary>
    /// Tells every quest listener when a quest is added or removed.
    /// </summary>
    public class NotifyQuestListenersSystem : ReactiveSystem<MetaEntity>
    {
        readonly IGroup<MetaEntity> _listeners;

        public NotifyQuestListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _listeners = contexts.meta.GetGroup(MetaMatcher.QuestListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.Quest.Added(), MetaMatcher.Quest.Removed());
        }

        /// <summary>
        /// Accepts every entity, so removed quests reach listeners too; such an entity may no
        /// longer have a quest component or may already be destroyed, so listeners must check.
        /// </summary>
        protected override bool Filter(MetaEntity entity) => true;

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var entity in entities)
            {
                foreach (var listener in _listeners)
                {
                    listener.questListener.value.OnQuestChanged(entity);
                }
            }
        }
    }
}
