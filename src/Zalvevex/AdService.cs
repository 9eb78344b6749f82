/*
 * Implements IAdService with Contexts and an IAdFlowController injected by Zenject. Each of its
 * three methods returns false, so callers see no ad ready and no ad shown, and no callback is
 * called here.
 */
using System;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex
{
    public class AdService : IAdService
    {
        [Inject]
        private readonly Contexts _contexts;
        
        [Inject]
        private readonly IAdFlowController _adFlowController;

        public bool IsAdReady(AdProvider.AdType adType)
        {
            return false;
        }

        public bool ShowInterstitial(string adPlacement, Action<bool> callback = null)
        {
            return false;
        }

        public bool ShowRewardedAd(string placement, Action<bool> callback = null)
        {
            return false;
        }
    }
}
