using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.Common.GameCenter;
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Purchases;
using Zalvevex.TopBar;
using Zenject;

namespace Zalvevex
{
    public class GameInstaller : MonoInstaller
    {
        public TopBarService topBarService;
        public InitialOfferShopItem initialOfferShopItem;
        public DailyAdCurrencyShopItem dailyAdShopItem;
        public AchievementConfig achievementConfig;
        public LeaderboardConfig leaderboardConfig;

        public override void InstallBindings()
        {
            Container.BindInstance(Contexts.sharedInstance);
            Container.Bind<IStorageService>().To<StorageService>().AsSingle();
            Container.Bind<InAppService>().AsSingle();
            Container.Bind<PermanentItemsService>().AsSingle();
            Container.Bind<BoardService>().AsSingle();
            Container.Bind<IAdService>().To<AdService>().AsSingle();
            Container.Bind<IAdFlowController>().To<AdFlowController>().AsSingle();
            Container.BindInstance(topBarService);
            Container.BindInstance(initialOfferShopItem);
            Container.BindInstance(dailyAdShopItem);
            Container.BindInstance(achievementConfig);
            Container.BindInstance(leaderboardConfig);

#if UNITY_ANDROID
            Container.Bind<GameCenterManager>().To<AndroidGameCenterManager>().AsSingle();
#elif UNITY_IOS
            Container.Bind<GameCenterManager>().To<IOSGameCenterManager>().AsSingle();
#else
            Container.Bind<GameCenterManager>().To<LoggerGameCenterManager>().AsSingle();
#endif
        }
    }
}
