/// <summary>
/// Fixes each Core component's slot index, 0 through 6, with TotalComponents 7 as the slot count.
/// componentNames and componentTypes follow the same order, so entry 3 of each is
/// MovementDirection. The entity accessors and matchers read these constants. Adding a component
/// means inserting it at the same position in all three lists and raising the total.
/// </summary>
public static class CoreComponentsLookup {

	public const int CurrencyView = 0;
	public const int Killed = 1;
	public const int MovementDestination = 2;
	public const int MovementDirection = 3;
	public const int Player = 4;
	public const int Position = 5;
	public const int RotationTarget = 6;

	public const int TotalComponents = 7;

	public static readonly string[] componentNames = {
		"CurrencyView",
		"Killed",
		"MovementDestination",
		"MovementDirection",
		"Player",
		"Position",
		"RotationTarget"
	};

	public static readonly System.Type[] componentTypes = {
		typeof(Zalvevex.Inventory.Currency.CurrencyViewComponent),
		typeof(Zalvevex.Combat.KilledComponent),
		typeof(Zalvevex.Board.MovementDestinationComponent),
		typeof(Zalvevex.Board.MovementDirectionComponent),
		typeof(Zalvevex.Board.PlayerComponent),
		typeof(Zalvevex.Board.PositionComponent),
		typeof(Zalvevex.Board.RotationTargetComponent)
	};
}
