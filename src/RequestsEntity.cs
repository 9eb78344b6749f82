public sealed partial class RequestsEntity : Entitas.Entity {

	/// <summary>
	/// One shared instance serves every flagged entity, because the component carries no data.
	/// </summary>
	static readonly Zalvevex.DestroyComponent destroyComponent = new Zalvevex.DestroyComponent();

	public bool flagDestroy {
		get { return HasComponent(RequestsComponentsLookup.Destroy); }
		set {
			// The setter skips when the state already matches. Without that, AddComponent would
			// throw on a duplicate and RemoveComponent would throw on a missing component.
			if (value != flagDestroy) {
				if (value) {
					AddComponent(RequestsComponentsLookup.Destroy, destroyComponent);
				} else {
					RemoveComponent(RequestsComponentsLookup.Destroy);
				}
			}
		}
	}

	/// <summary>
	/// Entitas fails when the component is absent, so check hasDirectionChangeQueue before reading.
	/// </summary>
	public Zalvevex.GameInput.DirectionChangeQueueComponent directionChangeQueue => (Zalvevex.GameInput.DirectionChangeQueueComponent)GetComponent(RequestsComponentsLookup.DirectionChangeQueue);
	public bool hasDirectionChangeQueue => HasComponent(RequestsComponentsLookup.DirectionChangeQueue);

	/// <summary>
	/// CreateComponent reuses a pooled instance for this index when one is free. AddComponent
	/// throws if the entity already has the queue.
	/// </summary>
	public void AddDirectionChangeQueue(System.Collections.Generic.LinkedList<UnityEngine.Vector3> newValue) {
		var index = RequestsComponentsLookup.DirectionChangeQueue;
		var component = CreateComponent<Zalvevex.GameInput.DirectionChangeQueueComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// Unlike Add, ReplaceComponent also works when no queue is present yet.
	/// </summary>
	public void ReplaceDirectionChangeQueue(System.Collections.Generic.LinkedList<UnityEngine.Vector3> newValue) {
		var index = RequestsComponentsLookup.DirectionChangeQueue;
		var component = CreateComponent<Zalvevex.GameInput.DirectionChangeQueueComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	/// <summary>
	/// Shared across entities, like destroyComponent.
	/// </summary>
	static readonly Zalvevex.GameInput.TapInputComponent tapInputComponent = new Zalvevex.GameInput.TapInputComponent();

	public bool isTapInput {
		get { return HasComponent(RequestsComponentsLookup.TapInput); }
		set {
			if (value != isTapInput) {
				if (value) {
					AddComponent(RequestsComponentsLookup.TapInput, tapInputComponent);
				} else {
					RemoveComponent(RequestsComponentsLookup.TapInput);
				}
			}
		}
	}
}
