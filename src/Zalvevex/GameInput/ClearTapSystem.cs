/*
 * Flags each collected tap-input entity for destruction, so taps do not pile up in the requests
 * context.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.GameInput
{
    public class ClearTapSystem : ReactiveSystem<RequestsEntity>
    {
        public ClearTapSystem(Contexts contexts) : base(contexts.requests)
        {
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.TapInput);
        }

        protected override bool Filter(RequestsEntity entity) => entity.isTapInput;

        protected override void Execute(List<RequestsEntity> entities)
        {
            // Every entity in the batch is flagged, including taps for which no turn was queued.
            foreach (RequestsEntity entity in entities)
                entity.flagDestroy = true;
        }
    }
}
