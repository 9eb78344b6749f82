public sealed partial class RequestsMatcher {

	/// <summary>
	/// Each matcher selects entities that hold the one named component. DestroyFlaggedSystem and
	/// the context's queue lookup build their groups from these.
	/// </summary>
	public static Entitas.IMatcher<RequestsEntity> Destroy => Entitas.Matcher<RequestsEntity>.AllOf(RequestsComponentsLookup.Destroy);
	public static Entitas.IMatcher<RequestsEntity> DirectionChangeQueue => Entitas.Matcher<RequestsEntity>.AllOf(RequestsComponentsLookup.DirectionChangeQueue);
	public static Entitas.IMatcher<RequestsEntity> TapInput => Entitas.Matcher<RequestsEntity>.AllOf(RequestsComponentsLookup.TapInput);
}
