public sealed partial class UiMatcher {

	/// <summary>
	/// Each property builds a new AllOf matcher for one Ui component index. Equal matchers map to
	/// the same cached group in the context, so GetGroup calls made with these share one group.
	/// </summary>
	public static Entitas.IMatcher<UiEntity> InitialOfferPopupOpen => Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.InitialOfferPopupOpen);
	public static Entitas.IMatcher<UiEntity> InitialOfferView => Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.InitialOfferView);
	public static Entitas.IMatcher<UiEntity> NotificationQuestion => Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.NotificationQuestion);
	public static Entitas.IMatcher<UiEntity> ReviveModalView => Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ReviveModalView);
	public static Entitas.IMatcher<UiEntity> ShopTargetPanel => Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ShopTargetPanel);
	public static Entitas.IMatcher<UiEntity> ShowGachaWindow => Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ShowGachaWindow);
}
