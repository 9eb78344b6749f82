public sealed partial class RequestsContext : Entitas.Context<RequestsEntity> {

	/// <summary>
	/// Sizes the context to RequestsComponentsLookup.TotalComponents and starts entity creation
	/// indices at 0. Each entity gets an UnsafeAERC for reference counting.
	/// </summary>
	public RequestsContext() : base(
			RequestsComponentsLookup.TotalComponents,
			0,
			new Entitas.ContextInfo(
				"Requests",
				RequestsComponentsLookup.componentNames,
				RequestsComponentsLookup.componentTypes),
			(entity) => new Entitas.UnsafeAERC()) {
	}

	/// <summary>
	/// Returns null when no entity has DirectionChangeQueue. Entitas throws if more than one does,
	/// so the queue must live on a single entity.
	/// </summary>
	public RequestsEntity directionChangeQueueEntity => GetGroup(RequestsMatcher.DirectionChangeQueue).GetSingleEntity();
	public Zalvevex.GameInput.DirectionChangeQueueComponent directionChangeQueue => directionChangeQueueEntity.directionChangeQueue;

	public RequestsEntity SetDirectionChangeQueue(System.Collections.Generic.LinkedList<UnityEngine.Vector3> newValue) {
		if (directionChangeQueueEntity != null) {
			throw new Entitas.EntitasException(
				"Could not set DirectionChangeQueue!\n" + this + " already has an entity with Zalvevex.GameInput.DirectionChangeQueueComponent!",
				"You should check if the context already has a directionChangeQueueEntity before setting it or use context.ReplaceDirectionChangeQueue().");
		}
		var entity = CreateEntity();
		entity.AddDirectionChangeQueue(newValue);
		return entity;
	}

	/// <summary>
	/// Creates the queue entity on first use and swaps the component after that, so callers need
	/// not check directionChangeQueueEntity first.
	/// </summary>
	public void ReplaceDirectionChangeQueue(System.Collections.Generic.LinkedList<UnityEngine.Vector3> newValue) {
		var entity = directionChangeQueueEntity;
		if (entity == null) {
			SetDirectionChangeQueue(newValue);
		} else {
			entity.ReplaceDirectionChangeQueue(newValue);
		}
	}
}
