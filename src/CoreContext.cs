public sealed partial class CoreContext : Entitas.Context<CoreEntity> {

	/// <summary>
	/// Sizes the context to the seven Core slots, starts entity numbering at 0, and gives each
	/// entity an UnsafeAERC reference counter.
	/// </summary>
	public CoreContext() : base(
			CoreComponentsLookup.TotalComponents,
			0,
			new Entitas.ContextInfo(
				"Core",
				CoreComponentsLookup.componentNames,
				CoreComponentsLookup.componentTypes),
			(entity) => new Entitas.UnsafeAERC()) {
	}

	/// <summary>
	/// Uses the group of entities with Player. GetSingleEntity returns null when there are none and
	/// throws when there are several.
	/// </summary>
	public CoreEntity playerEntity => GetGroup(CoreMatcher.Player).GetSingleEntity();
}
