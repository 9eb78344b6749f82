public sealed partial class MetaEntity : Entitas.Entity {

	public bool hasActiveInitialOffer => HasComponent(MetaComponentsLookup.ActiveInitialOffer);

	/// <summary>
	/// Stores the offered shop item itself as the component's value.
	/// </summary>
	public void AddActiveInitialOffer(Zalvevex.Purchases.InitialOfferShopItem newValue) {
		var index = MetaComponentsLookup.ActiveInitialOffer;
		var component = CreateComponent<Zalvevex.InitialOffer.ActiveInitialOfferComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// Check hasChangeCurrency before reading, because the getter throws when the component is
	/// absent.
	/// </summary>
	public Zalvevex.Inventory.Currency.ChangeCurrencyComponent changeCurrency => (Zalvevex.Inventory.Currency.ChangeCurrencyComponent)GetComponent(MetaComponentsLookup.ChangeCurrency);
	public bool hasChangeCurrency => HasComponent(MetaComponentsLookup.ChangeCurrency);

	/// <summary>
	/// The amount is a plain int. AddChangeCurrency throws if the entity already has a
	/// ChangeCurrency.
	/// </summary>
	public void AddChangeCurrency(int newValue) {
		var index = MetaComponentsLookup.ChangeCurrency;
		var component = CreateComponent<Zalvevex.Inventory.Currency.ChangeCurrencyComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// The flag carries no data, so all entities share one instance.
	/// </summary>
	static readonly Zalvevex.Quests.ClaimQuestRewardComponent claimQuestRewardComponent = new Zalvevex.Quests.ClaimQuestRewardComponent();

	/// <summary>
	/// The setter adds or removes the flag only when the value actually changes, so repeated sets
	/// are harmless.
	/// </summary>
	public bool flagClaimQuestReward {
		get { return HasComponent(MetaComponentsLookup.ClaimQuestReward); }
		set {
			if (value != flagClaimQuestReward) {
				if (value) {
					AddComponent(MetaComponentsLookup.ClaimQuestReward, claimQuestRewardComponent);
				} else {
					RemoveComponent(MetaComponentsLookup.ClaimQuestReward);
				}
			}
		}
	}

	/// <summary>
	/// This throws when the component is absent; MetaContext reaches it through its CoinsMultiplier
	/// entity.
	/// </summary>
	public Zalvevex.Inventory.Currency.CoinsMultiplierComponent coinsMultiplier => (Zalvevex.Inventory.Currency.CoinsMultiplierComponent)GetComponent(MetaComponentsLookup.CoinsMultiplier);

	public void AddCoinsMultiplier(float newValue) {
		var index = MetaComponentsLookup.CoinsMultiplier;
		var component = CreateComponent<Zalvevex.Inventory.Currency.CoinsMultiplierComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// Overwrites an existing multiplier or adds one if missing, and raises the replace event.
	/// </summary>
	public void ReplaceCoinsMultiplier(float newValue) {
		var index = MetaComponentsLookup.CoinsMultiplier;
		var component = CreateComponent<Zalvevex.Inventory.Currency.CoinsMultiplierComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public Zalvevex.Inventory.Currency.CurrencyComponent currency => (Zalvevex.Inventory.Currency.CurrencyComponent)GetComponent(MetaComponentsLookup.Currency);
	public bool hasCurrency => HasComponent(MetaComponentsLookup.Currency);

	/// <summary>
	/// The value is a SecureInt, not a plain int.
	/// </summary>
	public void AddCurrency(Zalvevex.Common.SecureInt newValue) {
		var index = MetaComponentsLookup.Currency;
		var component = CreateComponent<Zalvevex.Inventory.Currency.CurrencyComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// Used by MetaContext.ReplaceCurrency once a Currency entity already exists.
	/// </summary>
	public void ReplaceCurrency(Zalvevex.Common.SecureInt newValue) {
		var index = MetaComponentsLookup.Currency;
		var component = CreateComponent<Zalvevex.Inventory.Currency.CurrencyComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public Zalvevex.Inventory.Currency.CurrencyChangedComponent currencyChanged => (Zalvevex.Inventory.Currency.CurrencyChangedComponent)GetComponent(MetaComponentsLookup.CurrencyChanged);
	public bool hasCurrencyChanged => HasComponent(MetaComponentsLookup.CurrencyChanged);

	/// <summary>
	/// Records both the old and new amounts as ints, so listeners can see the difference, for
	/// example 100 to 150 is a change of 50.
	/// </summary>
	public void AddCurrencyChanged(int newFromValue, int newToValue) {
		var index = MetaComponentsLookup.CurrencyChanged;
		var component = CreateComponent<Zalvevex.Inventory.Currency.CurrencyChangedComponent>(index);
		component.fromValue = newFromValue;
		component.toValue = newToValue;
		AddComponent(index, component);
	}

	public Zalvevex.Inventory.Currency.CurrencyChangedListenerComponent currencyChangedListener => (Zalvevex.Inventory.Currency.CurrencyChangedListenerComponent)GetComponent(MetaComponentsLookup.CurrencyChangedListener);

	/// <summary>
	/// The listener object is stored as given; this entity then carries it.
	/// </summary>
	public void AddCurrencyChangedListener(Zalvevex.Inventory.Currency.ICurrencyChangedListener newListener) {
		var index = MetaComponentsLookup.CurrencyChangedListener;
		var component = CreateComponent<Zalvevex.Inventory.Currency.CurrencyChangedListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public Zalvevex.Inventory.Currency.CurrencyCollectedComponent currencyCollected => (Zalvevex.Inventory.Currency.CurrencyCollectedComponent)GetComponent(MetaComponentsLookup.CurrencyCollected);
	public bool hasCurrencyCollected => HasComponent(MetaComponentsLookup.CurrencyCollected);

	/// <summary>
	/// Only Replace is offered, so the first call adds the component and later calls overwrite it.
	/// </summary>
	public void ReplaceCurrencyCollected(int newValue) {
		var index = MetaComponentsLookup.CurrencyCollected;
		var component = CreateComponent<Zalvevex.Inventory.Currency.CurrencyCollectedComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	/// <summary>
	/// One shared instance serves as the Destroy flag for every Meta entity.
	/// </summary>
	static readonly Zalvevex.DestroyComponent destroyComponent = new Zalvevex.DestroyComponent();

	/// <summary>
	/// Like the other flags, setting the current value again changes nothing.
	/// </summary>
	public bool flagDestroy {
		get { return HasComponent(MetaComponentsLookup.Destroy); }
		set {
			if (value != flagDestroy) {
				if (value) {
					AddComponent(MetaComponentsLookup.Destroy, destroyComponent);
				} else {
					RemoveComponent(MetaComponentsLookup.Destroy);
				}
			}
		}
	}

	public Zalvevex.GameStateComponent gameState => (Zalvevex.GameStateComponent)GetComponent(MetaComponentsLookup.GameState);
	public bool hasGameState => HasComponent(MetaComponentsLookup.GameState);

	/// <summary>
	/// Stores the previous and current states together, so both are read from one component.
	/// </summary>
	public void AddGameState(Zalvevex.GameState newPrevious, Zalvevex.GameState newCurrent) {
		var index = MetaComponentsLookup.GameState;
		var component = CreateComponent<Zalvevex.GameStateComponent>(index);
		component.previous = newPrevious;
		component.current = newCurrent;
		AddComponent(index, component);
	}

	/// <summary>
	/// Replacing passes both states again; the old pair is not carried over.
	/// </summary>
	public void ReplaceGameState(Zalvevex.GameState newPrevious, Zalvevex.GameState newCurrent) {
		var index = MetaComponentsLookup.GameState;
		var component = CreateComponent<Zalvevex.GameStateComponent>(index);
		component.previous = newPrevious;
		component.current = newCurrent;
		ReplaceComponent(index, component);
	}

	public Zalvevex.GameStateListenerComponent gameStateListener => (Zalvevex.GameStateListenerComponent)GetComponent(MetaComponentsLookup.GameStateListener);

	/// <summary>
	/// Holds one game-state listener on this entity.
	/// </summary>
	public void AddGameStateListener(Zalvevex.IGameStateListener newValue) {
		var index = MetaComponentsLookup.GameStateListener;
		var component = CreateComponent<Zalvevex.GameStateListenerComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public Zalvevex.InitialOffer.HasBeenShownComponent hasBeenShown => (Zalvevex.InitialOffer.HasBeenShownComponent)GetComponent(MetaComponentsLookup.HasBeenShown);
	/// <summary>
	/// Presence is separate from the stored bool: an entity can have HasBeenShown with value false.
	/// </summary>
	public bool hasHasBeenShown => HasComponent(MetaComponentsLookup.HasBeenShown);

	public void AddHasBeenShown(bool newValue) {
		var index = MetaComponentsLookup.HasBeenShown;
		var component = CreateComponent<Zalvevex.InitialOffer.HasBeenShownComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// Use this after the first AddHasBeenShown to flip the stored bool without a duplicate-add
	/// failure.
	/// </summary>
	public void ReplaceHasBeenShown(bool newValue) {
		var index = MetaComponentsLookup.HasBeenShown;
		var component = CreateComponent<Zalvevex.InitialOffer.HasBeenShownComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public Zalvevex.InitialOffer.InitialOfferExpirationTimeComponent initialOfferExpirationTime => (Zalvevex.InitialOffer.InitialOfferExpirationTimeComponent)GetComponent(MetaComponentsLookup.InitialOfferExpirationTime);
	public bool hasInitialOfferExpirationTime => HasComponent(MetaComponentsLookup.InitialOfferExpirationTime);

	/// <summary>
	/// Holds a System.DateTime, and AddInitialOfferExpirationTime throws if one is already present.
	/// </summary>
	public void AddInitialOfferExpirationTime(System.DateTime newValue) {
		var index = MetaComponentsLookup.InitialOfferExpirationTime;
		var component = CreateComponent<Zalvevex.InitialOffer.InitialOfferExpirationTimeComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public Zalvevex.Inventory.PermanentItems.PermanentItemComponent permanentItem => (Zalvevex.Inventory.PermanentItems.PermanentItemComponent)GetComponent(MetaComponentsLookup.PermanentItem);
	public bool hasPermanentItem => HasComponent(MetaComponentsLookup.PermanentItem);

	/// <summary>
	/// Stores the given PermanentItem as the component's value.
	/// </summary>
	public void AddPermanentItem(Zalvevex.Inventory.PermanentItems.PermanentItem newValue) {
		var index = MetaComponentsLookup.PermanentItem;
		var component = CreateComponent<Zalvevex.Inventory.PermanentItems.PermanentItemComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// Quest has no getter here, so its id is set only through AddQuest and tested only for
	/// presence.
	/// </summary>
	public bool hasQuest => HasComponent(MetaComponentsLookup.Quest);

	public void AddQuest(string newId) {
		var index = MetaComponentsLookup.Quest;
		var component = CreateComponent<Zalvevex.Quests.QuestComponent>(index);
		component.id = newId;
		AddComponent(index, component);
	}

	public Zalvevex.Quests.QuestAssetComponent questAsset => (Zalvevex.Quests.QuestAssetComponent)GetComponent(MetaComponentsLookup.QuestAsset);

	/// <summary>
	/// The quest's config asset is stored in the component's asset field.
	/// </summary>
	public void AddQuestAsset(Zalvevex.Quests.QuestConfig newAsset) {
		var index = MetaComponentsLookup.QuestAsset;
		var component = CreateComponent<Zalvevex.Quests.QuestAssetComponent>(index);
		component.asset = newAsset;
		AddComponent(index, component);
	}

	public Zalvevex.Quests.QuestListenerComponent questListener => (Zalvevex.Quests.QuestListenerComponent)GetComponent(MetaComponentsLookup.QuestListener);

	/// <summary>
	/// Attaches one quest listener; a second add throws.
	/// </summary>
	public void AddQuestListener(Zalvevex.Quests.IQuestListener newValue) {
		var index = MetaComponentsLookup.QuestListener;
		var component = CreateComponent<Zalvevex.Quests.QuestListenerComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public Zalvevex.Quests.QuestTierComponent questTier => (Zalvevex.Quests.QuestTierComponent)GetComponent(MetaComponentsLookup.QuestTier);
	public bool hasQuestTier => HasComponent(MetaComponentsLookup.QuestTier);

	/// <summary>
	/// The tier is a plain int.
	/// </summary>
	public void AddQuestTier(int newValue) {
		var index = MetaComponentsLookup.QuestTier;
		var component = CreateComponent<Zalvevex.Quests.QuestTierComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// One shared instance marks Round on any Meta entity.
	/// </summary>
	static readonly Zalvevex.Round.RoundComponent roundComponent = new Zalvevex.Round.RoundComponent();

	/// <summary>
	/// This flag lives on an individual entity. MetaContext.isRound instead creates or destroys a
	/// whole entity.
	/// </summary>
	public bool isRound {
		get { return HasComponent(MetaComponentsLookup.Round); }
		set {
			if (value != isRound) {
				if (value) {
					AddComponent(MetaComponentsLookup.Round, roundComponent);
				} else {
					RemoveComponent(MetaComponentsLookup.Round);
				}
			}
		}
	}

	public Zalvevex.Inventory.Currency.TimeLeftToFreeCoinsComponent timeLeftToFreeCoins => (Zalvevex.Inventory.Currency.TimeLeftToFreeCoinsComponent)GetComponent(MetaComponentsLookup.TimeLeftToFreeCoins);

	/// <summary>
	/// Only the first add goes through here; later changes use ReplaceTimeLeftToFreeCoins.
	/// </summary>
	public void AddTimeLeftToFreeCoins(float newValue) {
		var index = MetaComponentsLookup.TimeLeftToFreeCoins;
		var component = CreateComponent<Zalvevex.Inventory.Currency.TimeLeftToFreeCoinsComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// MetaContext.ReplaceTimeLeftToFreeCoins calls this once its entity exists, and otherwise
	/// calls AddTimeLeftToFreeCoins on a new entity.
	/// </summary>
	public void ReplaceTimeLeftToFreeCoins(float newValue) {
		var index = MetaComponentsLookup.TimeLeftToFreeCoins;
		var component = CreateComponent<Zalvevex.Inventory.Currency.TimeLeftToFreeCoinsComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}
}
