using System;
using UnityEngine;

namespace Zalvevex.Common
{
    public abstract class AdProvider : MonoBehaviour
    {
        public enum AdType
        {
            Interstitial,
            Rewarded,
            Skipable
        }

        public enum AdStatus
        {
            Failed,
            Completed,
        }

        public string providerId;
        /// <summary>
        /// The argument's meaning depends on BetterEvent, which is not defined here.
        /// </summary>
        public BetterEvent OnRewardedVideoLoaded = new BetterEvent(10);

        /// <summary>
        /// Raised through CallNoMoreAds with the provider itself, so a listener can tell which
        /// provider ran out.
        /// </summary>
        public event Action<AdType, AdProvider> NoMoreAds;
        
        /// <summary>
        /// Is Provider initialized
        /// </summary>
        public bool IsInitialized { get; protected set; }
        
        /// <summary>
        /// Is ad supported by provider (like, if provider supports rewarded ads at all). Useful for analytics.
        /// </summary>
        /// <param name="type">Ad type</param>
        /// <returns></returns>
        public abstract bool IsSupported(AdType type);
        
        /// <summary>
        /// Initialize provider
        /// </summary>
        public virtual void Initialize()
        {
            // Overrides should call the base or set IsInitialized themselves, or ToString reports
            // the provider as not initialized.
            IsInitialized = true;
        }

        /// <summary>
        /// Check is returns true if interstitial is ready to be shown
        /// </summary>
        /// <returns></returns>
        public abstract bool IsInterstitialReady();
        
        /// <summary>
        /// Check is returns true if rewarded ad is ready to be shown
        /// </summary>
        /// <returns></returns>
        public abstract bool IsRewardedReady();

        /// <summary>
        /// Show interstitial ad
        /// </summary>
        /// <param name="placement">Placement</param>
        /// <param name="callback">Callback invoked when ad is shown or failed to show</param>
        /// <returns></returns>
        public abstract bool ProvideInterstitial(string placement, Action<bool> callback = null);

        /// <summary>
        /// Show rewarded ad.
        /// </summary>
        /// <param name="placement">Placement</param>
        /// <param name="callback">Callback invoked when ad is shown or failed to show</param>
        /// <returns></returns>
        public abstract bool ProvideRewarded(string placement, Action<bool> callback = null);

        /// <summary>
        /// Subclasses raise NoMoreAds only through here; with no subscribers nothing happens.
        /// </summary>
        protected void CallNoMoreAds(AdType type)
        {
            NoMoreAds?.Invoke(type, this);
        }
        
        public override string ToString()
        {
            // Readiness checks are skipped before initialization, so subclasses need not handle
            // them early.
            if (!IsInitialized)
            {
                return $"Provider {providerId}, not initialized";
            }
            
            return $"Provider {providerId}, interstitial: {(IsInterstitialReady() ? "ready" : "not ready")}, " +
                   $"rewarded: {(IsRewardedReady() ? "ready" : "not ready")}";
        }

    }

}
