/*
 * Declares the initial-offer components: a unique ui flag for the open popup, a ui holder for a
 * view, and meta components for the active shop item, its expiration time and whether its popup
 * has been shown.
 */
using Entitas;
using System;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Purchases;

namespace Zalvevex.InitialOffer
{
    [Ui, Unique]
    public class InitialOfferPopupOpenComponent : IComponent
    {
    }

    [Ui]
    public class InitialOfferViewComponent : IComponent
    {
        public IInitialOfferView instance;
    }

    [Meta]
    public class ActiveInitialOfferComponent : IComponent
    {
        public InitialOfferShopItem value;
    }

    [Meta]
    public class InitialOfferExpirationTimeComponent : IComponent
    {
        public DateTime value;
    }

    [Meta]
    public class HasBeenShownComponent : IComponent
    {
        public bool value;
    }
}
