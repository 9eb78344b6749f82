public sealed partial class CoreEntity : Entitas.Entity {

	/// <summary>
	/// The getter casts the stored component. Entitas throws if the entity lacks it, so check first
	/// where a has-property exists.
	/// </summary>
	public Zalvevex.Inventory.Currency.CurrencyViewComponent currencyView => (Zalvevex.Inventory.Currency.CurrencyViewComponent)GetComponent(CoreComponentsLookup.CurrencyView);

	/// <summary>
	/// Add methods take a pooled instance from CreateComponent and fill it before AddComponent.
	/// AddComponent throws if the entity already has that component, so use Replace for an existing
	/// one.
	/// </summary>
	public void AddCurrencyView(Zalvevex.Inventory.Currency.ICurrencyView newInstance) {
		var index = CoreComponentsLookup.CurrencyView;
		var component = CreateComponent<Zalvevex.Inventory.Currency.CurrencyViewComponent>(index);
		component.instance = newInstance;
		AddComponent(index, component);
	}

	/// <summary>
	/// Killed has only a presence check here; its time value is set only through AddKilled.
	/// </summary>
	public bool hasKilled => HasComponent(CoreComponentsLookup.Killed);

	public void AddKilled(float newTime) {
		var index = CoreComponentsLookup.Killed;
		var component = CreateComponent<Zalvevex.Combat.KilledComponent>(index);
		component.time = newTime;
		AddComponent(index, component);
	}

	public Zalvevex.Board.MovementDestinationComponent movementDestination => (Zalvevex.Board.MovementDestinationComponent)GetComponent(CoreComponentsLookup.MovementDestination);
	/// <summary>
	/// This lets callers test for a destination before reading it or calling
	/// RemoveMovementDestination.
	/// </summary>
	public bool hasMovementDestination => HasComponent(CoreComponentsLookup.MovementDestination);

	public void AddMovementDestination(UnityEngine.Vector3 newValue) {
		var index = CoreComponentsLookup.MovementDestination;
		var component = CreateComponent<Zalvevex.Board.MovementDestinationComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// ReplaceComponent works whether or not the component exists: it adds it when absent and swaps
	/// it when present. Either way it raises the matching entity event.
	/// </summary>
	public void ReplaceMovementDestination(UnityEngine.Vector3 newValue) {
		var index = CoreComponentsLookup.MovementDestination;
		var component = CreateComponent<Zalvevex.Board.MovementDestinationComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	/// <summary>
	/// RemoveComponent throws when the entity has no MovementDestination, so check
	/// hasMovementDestination first.
	/// </summary>
	public void RemoveMovementDestination() {
		RemoveComponent(CoreComponentsLookup.MovementDestination);
	}

	public Zalvevex.Board.MovementDirectionComponent movementDirection => (Zalvevex.Board.MovementDirectionComponent)GetComponent(CoreComponentsLookup.MovementDirection);

	public void AddMovementDirection(UnityEngine.Vector3 newValue) {
		var index = CoreComponentsLookup.MovementDirection;
		var component = CreateComponent<Zalvevex.Board.MovementDirectionComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceMovementDirection(UnityEngine.Vector3 newValue) {
		var index = CoreComponentsLookup.MovementDirection;
		var component = CreateComponent<Zalvevex.Board.MovementDirectionComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	/// <summary>
	/// Player carries no data, so every player entity shares this one instance.
	/// </summary>
	static readonly Zalvevex.Board.PlayerComponent playerComponent = new Zalvevex.Board.PlayerComponent();

	/// <summary>
	/// The setter changes nothing when the value already matches. Setting true twice therefore
	/// never fails with a duplicate add.
	/// </summary>
	public bool isPlayer {
		get { return HasComponent(CoreComponentsLookup.Player); }
		set {
			if (value != isPlayer) {
				if (value) {
					AddComponent(CoreComponentsLookup.Player, playerComponent);
				} else {
					RemoveComponent(CoreComponentsLookup.Player);
				}
			}
		}
	}

	public Zalvevex.Board.PositionComponent position => (Zalvevex.Board.PositionComponent)GetComponent(CoreComponentsLookup.Position);

	public void AddPosition(UnityEngine.Vector3 newValue) {
		var index = CoreComponentsLookup.Position;
		var component = CreateComponent<Zalvevex.Board.PositionComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplacePosition(UnityEngine.Vector3 newValue) {
		var index = CoreComponentsLookup.Position;
		var component = CreateComponent<Zalvevex.Board.PositionComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public Zalvevex.Board.RotationTargetComponent rotationTarget => (Zalvevex.Board.RotationTargetComponent)GetComponent(CoreComponentsLookup.RotationTarget);

	/// <summary>
	/// Only Replace exists for RotationTarget, so a first call adds it and later calls overwrite
	/// it.
	/// </summary>
	public void ReplaceRotationTarget(UnityEngine.Vector3 newValue) {
		var index = CoreComponentsLookup.RotationTarget;
		var component = CreateComponent<Zalvevex.Board.RotationTargetComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}
}
