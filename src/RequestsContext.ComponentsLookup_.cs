/// <summary>
/// Indexes the Requests context's three components, 0 through 2, with TotalComponents 3. The names
/// and types follow that order, and Destroy reuses DestroyComponent at a slot different from its
/// Meta one.
/// </summary>
public static class RequestsComponentsLookup {

	public const int Destroy = 0;
	public const int DirectionChangeQueue = 1;
	public const int TapInput = 2;

	public const int TotalComponents = 3;

	public static readonly string[] componentNames = {
		"Destroy",
		"DirectionChangeQueue",
		"TapInput"
	};

	public static readonly System.Type[] componentTypes = {
		typeof(Zalvevex.DestroyComponent),
		typeof(Zalvevex.GameInput.DirectionChangeQueueComponent),
		typeof(Zalvevex.GameInput.TapInputComponent)
	};
}
