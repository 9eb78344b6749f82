public sealed partial class MetaMatcher {

	/// <summary>
	/// Combines several Meta matchers into one that requires all of their components.
	/// </summary>
	public static Entitas.Matcher<MetaEntity> AllOf(params Entitas.IMatcher<MetaEntity>[] matchers) => Entitas.Matcher<MetaEntity>.AllOf(matchers);

	/// <summary>
	/// Each property builds a fresh matcher for one component index from MetaComponentsLookup. A
	/// group can be obtained by passing a matcher to GetGroup, or an AllOf combination for several
	/// components.
	/// </summary>
	public static Entitas.IMatcher<MetaEntity> ActiveInitialOffer => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ActiveInitialOffer);
	public static Entitas.IMatcher<MetaEntity> ChangeCurrency => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ChangeCurrency);
	public static Entitas.IMatcher<MetaEntity> ClaimQuestReward => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ClaimQuestReward);
	/// <summary>
	/// MetaContext.coinsMultiplierEntity uses this matcher.
	/// </summary>
	public static Entitas.IMatcher<MetaEntity> CoinsMultiplier => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.CoinsMultiplier);
	/// <summary>
	/// MetaContext.currencyEntity uses this matcher.
	/// </summary>
	public static Entitas.IMatcher<MetaEntity> Currency => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Currency);
	public static Entitas.IMatcher<MetaEntity> CurrencyChanged => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.CurrencyChanged);
	public static Entitas.IMatcher<MetaEntity> CurrencyChangedListener => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.CurrencyChangedListener);
	public static Entitas.IMatcher<MetaEntity> Destroy => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Destroy);
	/// <summary>
	/// MetaContext.gameStateEntity uses this matcher.
	/// </summary>
	public static Entitas.IMatcher<MetaEntity> GameState => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.GameState);
	public static Entitas.IMatcher<MetaEntity> GameStateListener => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.GameStateListener);
	public static Entitas.IMatcher<MetaEntity> InitialOfferExpirationTime => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.InitialOfferExpirationTime);
	public static Entitas.IMatcher<MetaEntity> PermanentItem => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.PermanentItem);
	public static Entitas.IMatcher<MetaEntity> Quest => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Quest);
	public static Entitas.IMatcher<MetaEntity> QuestListener => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.QuestListener);
	/// <summary>
	/// MetaContext.roundEntity uses this matcher, so its isRound property sees any entity with the
	/// Round flag. With two such entities, the single-entity lookup throws.
	/// </summary>
	public static Entitas.IMatcher<MetaEntity> Round => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Round);
	/// <summary>
	/// MetaContext.timeLeftToFreeCoinsEntity uses this matcher.
	/// </summary>
	public static Entitas.IMatcher<MetaEntity> TimeLeftToFreeCoins => Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.TimeLeftToFreeCoins);
}
