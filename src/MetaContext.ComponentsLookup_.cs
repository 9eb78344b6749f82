/// <summary>
/// Fixes the slot index of each of the Meta context's 23 components, 0 through 22, in alphabetical
/// order by name. TotalComponents 23 sizes each entity's component array. componentNames and
/// componentTypes must stay in exactly this order, so position 7 in both is Currency. MetaEntity,
/// MetaContext and MetaMatcher all read these constants. Inserting a component shifts every later
/// index, so all three lists and the total must change together. DestroyComponent appears here at
/// index 11 and in the Requests lookup at index 0, with a different slot in each context.
/// </summary>
public static class MetaComponentsLookup {

	public const int ActiveInitialOffer = 0;
	public const int AdEndData = 1;
	public const int AdReady = 2;
	public const int AdStart = 3;
	public const int ChangeCurrency = 4;
	public const int ClaimQuestReward = 5;
	public const int CoinsMultiplier = 6;
	public const int Currency = 7;
	public const int CurrencyChanged = 8;
	public const int CurrencyChangedListener = 9;
	public const int CurrencyCollected = 10;
	public const int Destroy = 11;
	public const int GameState = 12;
	public const int GameStateListener = 13;
	public const int HasBeenShown = 14;
	public const int InitialOfferExpirationTime = 15;
	public const int PermanentItem = 16;
	public const int Quest = 17;
	public const int QuestAsset = 18;
	public const int QuestListener = 19;
	public const int QuestTier = 20;
	public const int Round = 21;
	public const int TimeLeftToFreeCoins = 22;

	public const int TotalComponents = 23;

	public static readonly string[] componentNames = {
		"ActiveInitialOffer",
		"AdEndData",
		"AdReady",
		"AdStart",
		"ChangeCurrency",
		"ClaimQuestReward",
		"CoinsMultiplier",
		"Currency",
		"CurrencyChanged",
		"CurrencyChangedListener",
		"CurrencyCollected",
		"Destroy",
		"GameState",
		"GameStateListener",
		"HasBeenShown",
		"InitialOfferExpirationTime",
		"PermanentItem",
		"Quest",
		"QuestAsset",
		"QuestListener",
		"QuestTier",
		"Round",
		"TimeLeftToFreeCoins"
	};

	public static readonly System.Type[] componentTypes = {
		typeof(Zalvevex.InitialOffer.ActiveInitialOfferComponent),
		typeof(Zalvevex.AdEndDataComponent),
		typeof(Zalvevex.AdReadyComponent),
		typeof(Zalvevex.AdStartComponent),
		typeof(Zalvevex.Inventory.Currency.ChangeCurrencyComponent),
		typeof(Zalvevex.Quests.ClaimQuestRewardComponent),
		typeof(Zalvevex.Inventory.Currency.CoinsMultiplierComponent),
		typeof(Zalvevex.Inventory.Currency.CurrencyComponent),
		typeof(Zalvevex.Inventory.Currency.CurrencyChangedComponent),
		typeof(Zalvevex.Inventory.Currency.CurrencyChangedListenerComponent),
		typeof(Zalvevex.Inventory.Currency.CurrencyCollectedComponent),
		typeof(Zalvevex.DestroyComponent),
		typeof(Zalvevex.GameStateComponent),
		typeof(Zalvevex.GameStateListenerComponent),
		typeof(Zalvevex.InitialOffer.HasBeenShownComponent),
		typeof(Zalvevex.InitialOffer.InitialOfferExpirationTimeComponent),
		typeof(Zalvevex.Inventory.PermanentItems.PermanentItemComponent),
		typeof(Zalvevex.Quests.QuestComponent),
		typeof(Zalvevex.Quests.QuestAssetComponent),
		typeof(Zalvevex.Quests.QuestListenerComponent),
		typeof(Zalvevex.Quests.QuestTierComponent),
		typeof(Zalvevex.Round.RoundComponent),
		typeof(Zalvevex.Inventory.Currency.TimeLeftToFreeCoinsComponent)
	};
}
