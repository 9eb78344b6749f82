public sealed class UiContext : Entitas.Context<UiEntity> {
	
	/// Creates the Ui context with its component names and types.
	public UiContext() : base(
			UiComponentsLookup.TotalComponents,
			0,
			new Entitas.ContextInfo(
				"Ui",
				UiComponentsLookup.componentNames,
				UiComponentsLookup.componentTypes),
			(entity) => new Entitas.UnsafeAERC()) {
	}
	
	/// Returns the available entity with the Zalvevex.InitialOffer.InitialOfferPopupOpenComponent component.
	public UiEntity initialOfferPopupOpenEntity => GetGroup(UiMatcher.InitialOfferPopupOpen).GetSingleEntity();

	/// Checks whether there are any available entities with the Zalvevex.InitialOffer.InitialOfferPopupOpenComponent component.
	public bool isInitialOfferPopupOpen {
		// The flag is present exactly when an entity carrying it exists, so reading it costs a
		// group lookup each time.
		get { return initialOfferPopupOpenEntity != null; }
		set {
			var entity = initialOfferPopupOpenEntity;
			// Acts only when the requested state differs from the current one, so setting true
			// twice never creates a second entity.
			if (value != (entity != null)) {
				if (value) {
					CreateEntity().isInitialOfferPopupOpen = true;
				} else {
					// Destroys the whole entity, not just the flag, so anything else attached to
					// it is lost too.
					entity.Destroy();
				}
			}
		}
	}
	
	/// Returns the available entity with the Zalvevex.NotificationQuestionComponent component.
	public UiEntity notificationQuestionEntity => GetGroup(UiMatcher.NotificationQuestion).GetSingleEntity();

	/// Checks whether there are any available entities with the Zalvevex.NotificationQuestionComponent component.
	public bool isNotificationQuestion {
		get { return notificationQuestionEntity != null; }
		set {
			var entity = notificationQuestionEntity;
			if (value != (entity != null)) {
				if (value) {
					CreateEntity().isNotificationQuestion = true;
				} else {
					entity.Destroy();
				}
			}
		}
	}
	
	/// Returns the available entity with the Zalvevex.Revive.ReviveModalViewComponent component.
	public UiEntity reviveModalViewEntity => GetGroup(UiMatcher.ReviveModalView).GetSingleEntity();
	/// Returns the single Zalvevex.Revive.ReviveModalViewComponent component instance of the available entity.
	/// Throws an exception if no entity was found.
	public Zalvevex.Revive.ReviveModalViewComponent reviveModalView => reviveModalViewEntity.reviveModalView;

	/// Checks whether there are any available entities with the Zalvevex.Revive.ReviveModalViewComponent component.
	public bool hasReviveModalView => reviveModalViewEntity != null;

	/// Creates a new UiEntity which has the Zalvevex.Revive.ReviveModalViewComponent component.
	/// Throws an exception if another entity already has this component.
	public UiEntity SetReviveModalView(Zalvevex.Revive.ReviveModalView newView) {
		// The component is unique in this context; GetSingleEntity would throw once two entities
		// held it.
		if (hasReviveModalView) {
			throw new Entitas.EntitasException(
				"Could not set ReviveModalView!\n" + this + " already has an entity with Zalvevex.Revive.ReviveModalViewComponent!",
				"You should check if the context already has a reviveModalViewEntity before " +
				"setting it or use context.ReplaceReviveModalView().");
		}
		var entity = CreateEntity();
		entity.AddReviveModalView(newView);
		return entity;
	}

	/// <summary>
	/// Creates the holder entity on first use, otherwise swaps the view in place so the entity and
	/// its listeners survive.
	/// </summary>
	public void ReplaceReviveModalView(Zalvevex.Revive.ReviveModalView newView) {
		var entity = reviveModalViewEntity;
		if (entity == null) {
			entity = SetReviveModalView(newView);
		} else {
			entity.ReplaceReviveModalView(newView);
		}
	}

	public void RemoveReviveModalView() {
		// Throws a null reference when no entity holds the component, so check hasReviveModalView
		// first.
		reviveModalViewEntity.Destroy();
	}
	
	/// Returns the available entity with the Zalvevex.Purchases.UI.ShopTargetPanelComponent component.
	public UiEntity shopTargetPanelEntity => GetGroup(UiMatcher.ShopTargetPanel).GetSingleEntity();
	/// Returns the single Zalvevex.Purchases.UI.ShopTargetPanelComponent component instance of the available entity.
	/// Throws an exception if no entity was found.
	public Zalvevex.Purchases.UI.ShopTargetPanelComponent shopTargetPanel => shopTargetPanelEntity.shopTargetPanel;

	/// Checks whether there are any available entities with the Zalvevex.Purchases.UI.ShopTargetPanelComponent component.
	public bool hasShopTargetPanel => shopTargetPanelEntity != null;

	/// Creates a new UiEntity which has the Zalvevex.Purchases.UI.ShopTargetPanelComponent component.
	/// Throws an exception if another entity already has this component.
	public UiEntity SetShopTargetPanel(UnityEngine.GameObject newGo) {
		// Same uniqueness rule as the revive modal: at most one entity may hold a shop target
		// panel.
		if (hasShopTargetPanel) {
			throw new Entitas.EntitasException(
				"Could not set ShopTargetPanel!\n" + this + " already has an entity with Zalvevex.Purchases.UI.ShopTargetPanelComponent!",
				"You should check if the context already has a shopTargetPanelEntity before " +
				"setting it or use context.ReplaceShopTargetPanel().");
		}
		var entity = CreateEntity();
		entity.AddShopTargetPanel(newGo);
		return entity;
	}

	public void ReplaceShopTargetPanel(UnityEngine.GameObject newGo) {
		var entity = shopTargetPanelEntity;
		if (entity == null) {
			entity = SetShopTargetPanel(newGo);
		} else {
			entity.ReplaceShopTargetPanel(newGo);
		}
	}

	public void RemoveShopTargetPanel() {
		// Fails with a null reference if no panel entity exists; the whole entity is destroyed.
		shopTargetPanelEntity.Destroy();
	}
	
	/// Returns the available entity with the Zalvevex.Gacha.Ui.ShowGachaWindowComponent component.
	public UiEntity showGachaWindowEntity => GetGroup(UiMatcher.ShowGachaWindow).GetSingleEntity();

	/// Checks whether there are any available entities with the Zalvevex.Gacha.Ui.ShowGachaWindowComponent component.
	public bool isShowGachaWindow {
		get { return showGachaWindowEntity != null; }
		set {
			var entity = showGachaWindowEntity;
			// Only creates or destroys when the state actually changes, keeping at most one flag
			// entity.
			if (value != (entity != null)) {
				if (value) {
					CreateEntity().isShowGachaWindow = true;
				} else {
					entity.Destroy();
				}
			}
		}
	}
}
