/*
 * Ad contract: readiness per ad type, and interstitial or rewarded display with optional bool
 * callbacks. The flow controller pair is empty.
 */
using System;
using Zalvevex.Common;

namespace Zalvevex
{
    public interface IAdService
    {
        bool IsAdReady(AdProvider.AdType adType);
        bool ShowInterstitial(string adPlacement, Action<bool> callback = null);
        bool ShowRewardedAd(string placement, Action<bool> callback = null);
    }

    public interface IAdFlowController
    {
    }

    public class AdFlowController : IAdFlowController
    {
    }
}
