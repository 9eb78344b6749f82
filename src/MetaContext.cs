public sealed partial class MetaContext : Entitas.Context<MetaEntity> {

	/// <summary>
	/// Sizes the context to the 23 Meta slots, starts entity numbering at 0, and gives each entity
	/// an UnsafeAERC reference counter.
	/// </summary>
	public MetaContext() : base(
			MetaComponentsLookup.TotalComponents,
			0,
			new Entitas.ContextInfo(
				"Meta",
				MetaComponentsLookup.componentNames,
				MetaComponentsLookup.componentTypes),
			(entity) => new Entitas.UnsafeAERC()) {
	}

	/// <summary>
	/// Finds the single entity holding CoinsMultiplier, or null if none. GetSingleEntity throws if
	/// there are several.
	/// </summary>
	public MetaEntity coinsMultiplierEntity => GetGroup(MetaMatcher.CoinsMultiplier).GetSingleEntity();
	/// <summary>
	/// With no multiplier entity this dereferences null, so call ReplaceCoinsMultiplier first.
	/// </summary>
	public Zalvevex.Inventory.Currency.CoinsMultiplierComponent coinsMultiplier => coinsMultiplierEntity.coinsMultiplier;

	/// <summary>
	/// Creates the holder entity on the first call and replaces its value afterwards. This keeps at
	/// most one CoinsMultiplier entity when it is set only through this method.
	/// </summary>
	public void ReplaceCoinsMultiplier(float newValue) {
		var entity = coinsMultiplierEntity;
		if (entity == null) {
			CreateEntity().AddCoinsMultiplier(newValue);
		} else {
			entity.ReplaceCoinsMultiplier(newValue);
		}
	}

	public MetaEntity currencyEntity => GetGroup(MetaMatcher.Currency).GetSingleEntity();
	public Zalvevex.Inventory.Currency.CurrencyComponent currency => currencyEntity.currency;

	/// <summary>
	/// Works like the other context-level Replace methods: it creates a Currency entity if none
	/// exists, otherwise it replaces the value.
	/// </summary>
	public void ReplaceCurrency(Zalvevex.Common.SecureInt newValue) {
		var entity = currencyEntity;
		if (entity == null) {
			CreateEntity().AddCurrency(newValue);
		} else {
			entity.ReplaceCurrency(newValue);
		}
	}

	public MetaEntity gameStateEntity => GetGroup(MetaMatcher.GameState).GetSingleEntity();

	/// <summary>
	/// Stores both the previous and the current state in one component.
	/// </summary>
	public void ReplaceGameState(Zalvevex.GameState newPrevious, Zalvevex.GameState newCurrent) {
		var entity = gameStateEntity;
		if (entity == null) {
			CreateEntity().AddGameState(newPrevious, newCurrent);
		} else {
			entity.ReplaceGameState(newPrevious, newCurrent);
		}
	}

	public MetaEntity roundEntity => GetGroup(MetaMatcher.Round).GetSingleEntity();

	/// <summary>
	/// Setting true creates a new entity carrying only the Round flag. Setting false destroys the
	/// whole entity that holds Round, along with any other components on it.
	/// </summary>
	public bool isRound {
		get { return roundEntity != null; }
		set {
			var entity = roundEntity;
			if (value != (entity != null)) {
				if (value) {
					CreateEntity().isRound = true;
				} else {
					entity.Destroy();
				}
			}
		}
	}

	public MetaEntity timeLeftToFreeCoinsEntity => GetGroup(MetaMatcher.TimeLeftToFreeCoins).GetSingleEntity();
	public Zalvevex.Inventory.Currency.TimeLeftToFreeCoinsComponent timeLeftToFreeCoins => timeLeftToFreeCoinsEntity.timeLeftToFreeCoins;

	/// <summary>
	/// Creates the TimeLeftToFreeCoins entity on the first call and replaces its value on later
	/// calls.
	/// </summary>
	public void ReplaceTimeLeftToFreeCoins(float newValue) {
		var entity = timeLeftToFreeCoinsEntity;
		if (entity == null) {
			CreateEntity().AddTimeLeftToFreeCoins(newValue);
		} else {
			entity.ReplaceTimeLeftToFreeCoins(newValue);
		}
	}
}
