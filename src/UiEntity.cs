public sealed partial class UiEntity : Entitas.Entity {

	/// <summary>
	/// One shared instance backs this flag on every UI entity, since the component holds no data.
	/// The same pattern serves notificationQuestion and showGachaWindow.
	/// </summary>
	static readonly Zalvevex.InitialOffer.InitialOfferPopupOpenComponent initialOfferPopupOpenComponent = new Zalvevex.InitialOffer.InitialOfferPopupOpenComponent();

	public bool isInitialOfferPopupOpen {
		get { return HasComponent(UiComponentsLookup.InitialOfferPopupOpen); }
		set {
			// Only a real change touches the entity, so repeated sets neither throw on Add or
			// Remove nor raise extra component events.
			if (value != isInitialOfferPopupOpen) {
				if (value) {
					AddComponent(UiComponentsLookup.InitialOfferPopupOpen, initialOfferPopupOpenComponent);
				} else {
					RemoveComponent(UiComponentsLookup.InitialOfferPopupOpen);
				}
			}
		}
	}

	/// <summary>
	/// Reads by cast without a has-check, so Entitas throws when no InitialOfferView is attached.
	/// </summary>
	public Zalvevex.InitialOffer.InitialOfferViewComponent initialOfferView => (Zalvevex.InitialOffer.InitialOfferViewComponent)GetComponent(UiComponentsLookup.InitialOfferView);

	/// <summary>
	/// Fills a pooled component instance with the view. AddComponent throws if the entity already
	/// has one, so attach it once.
	/// </summary>
	public void AddInitialOfferView(Zalvevex.InitialOffer.IInitialOfferView newInstance) {
		var index = UiComponentsLookup.InitialOfferView;
		var component = CreateComponent<Zalvevex.InitialOffer.InitialOfferViewComponent>(index);
		component.instance = newInstance;
		AddComponent(index, component);
	}

	static readonly Zalvevex.NotificationQuestionComponent notificationQuestionComponent = new Zalvevex.NotificationQuestionComponent();

	public bool isNotificationQuestion {
		get { return HasComponent(UiComponentsLookup.NotificationQuestion); }
		set {
			if (value != isNotificationQuestion) {
				if (value) {
					AddComponent(UiComponentsLookup.NotificationQuestion, notificationQuestionComponent);
				} else {
					RemoveComponent(UiComponentsLookup.NotificationQuestion);
				}
			}
		}
	}

	/// <summary>
	/// Entitas throws here when no ReviveModalView is attached.
	/// </summary>
	public Zalvevex.Revive.ReviveModalViewComponent reviveModalView => (Zalvevex.Revive.ReviveModalViewComponent)GetComponent(UiComponentsLookup.ReviveModalView);

	/// <summary>
	/// Add throws on an entity that already has a view. ReplaceReviveModalView adds or swaps it
	/// instead.
	/// </summary>
	public void AddReviveModalView(Zalvevex.Revive.ReviveModalView newView) {
		var index = UiComponentsLookup.ReviveModalView;
		var component = CreateComponent<Zalvevex.Revive.ReviveModalViewComponent>(index);
		component.view = newView;
		AddComponent(index, component);
	}

	/// <summary>
	/// ReplaceComponent both attaches and overwrites, so use this call when unsure whether the view
	/// exists.
	/// </summary>
	public void ReplaceReviveModalView(Zalvevex.Revive.ReviveModalView newView) {
		var index = UiComponentsLookup.ReviveModalView;
		var component = CreateComponent<Zalvevex.Revive.ReviveModalViewComponent>(index);
		component.view = newView;
		ReplaceComponent(index, component);
	}

	public Zalvevex.Purchases.UI.ShopTargetPanelComponent shopTargetPanel => (Zalvevex.Purchases.UI.ShopTargetPanelComponent)GetComponent(UiComponentsLookup.ShopTargetPanel);

	/// <summary>
	/// Stores the panel GameObject in a pooled component. Throws if one is already attached.
	/// </summary>
	public void AddShopTargetPanel(UnityEngine.GameObject newGo) {
		var index = UiComponentsLookup.ShopTargetPanel;
		var component = CreateComponent<Zalvevex.Purchases.UI.ShopTargetPanelComponent>(index);
		component.go = newGo;
		AddComponent(index, component);
	}

	/// <summary>
	/// Swaps the stored GameObject, or attaches it when none exists.
	/// </summary>
	public void ReplaceShopTargetPanel(UnityEngine.GameObject newGo) {
		var index = UiComponentsLookup.ShopTargetPanel;
		var component = CreateComponent<Zalvevex.Purchases.UI.ShopTargetPanelComponent>(index);
		component.go = newGo;
		ReplaceComponent(index, component);
	}

	static readonly Zalvevex.Gacha.Ui.ShowGachaWindowComponent showGachaWindowComponent = new Zalvevex.Gacha.Ui.ShowGachaWindowComponent();

	/// <summary>
	/// Its component type is marked Unique, so the Ui context expects only one entity with this
	/// flag.
	/// </summary>
	public bool isShowGachaWindow {
		get { return HasComponent(UiComponentsLookup.ShowGachaWindow); }
		set {
			if (value != isShowGachaWindow) {
				if (value) {
					AddComponent(UiComponentsLookup.ShowGachaWindow, showGachaWindowComponent);
				} else {
					RemoveComponent(UiComponentsLookup.ShowGachaWindow);
				}
			}
		}
	}
}
