using Entitas;

namespace Zalvevex
{
    /// <summary>
    /// Destroys the Meta and Requests entities flagged Destroy at the end of each frame.
    /// </summary>
    public class DestroyFlaggedSystem : ICleanupSystem
    {
        readonly IGroup<MetaEntity> _meta;
        readonly IGroup<RequestsEntity> _requests;

        public DestroyFlaggedSystem(Contexts contexts)
        {
            _meta = contexts.meta.GetGroup(MetaMatcher.Destroy);
            _requests = contexts.requests.GetGroup(RequestsMatcher.Destroy);
        }

        public void Cleanup()
        {
            foreach (var entity in _meta)
            {
                entity.Destroy();
            }
            foreach (var entity in _requests)
            {
                entity.Destroy();
            }
        }
    }
}
