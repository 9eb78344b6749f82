public sealed partial class CoreMatcher {

	/// <summary>
	/// Combines several matchers into one that requires all of their components.
	/// </summary>
	public static Entitas.Matcher<CoreEntity> AllOf(params Entitas.IMatcher<CoreEntity>[] matchers) => Entitas.Matcher<CoreEntity>.AllOf(matchers);

	/// <summary>
	/// Each property builds a matcher for a single component index. Player is the one behind
	/// CoreContext.playerEntity.
	/// </summary>
	public static Entitas.IMatcher<CoreEntity> CurrencyView => Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.CurrencyView);
	public static Entitas.IMatcher<CoreEntity> MovementDestination => Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.MovementDestination);
	public static Entitas.IMatcher<CoreEntity> Player => Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Player);
}
