// Stand-in for the Appodeal ad plug-in (AppodealAds.Unity.Api): remembers its set-up, shows no ads.
using System.Collections.Generic;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 3;
        public const int REWARDED_VIDEO = 128;
        /// <summary>
        /// These fields only record set-up calls; the real Appodeal class exposes no such state.
        /// </summary>
        public static List<string> disabledNetworks = new List<string>();
        public static bool storageCheckDisabled, hasConsent;
        public static string appKey;
        public static int initializedAdTypes, autoCacheAdTypes;
        public static void disableNetwork(string network) => disabledNetworks.Add(network);
        public static void disableWriteExternalStoragePermissionCheck() => storageCheckDisabled = true;
        public static void initialize(string appKey, int adTypes, bool hasConsent)
        {
            Appodeal.appKey = appKey;
            initializedAdTypes |= adTypes;
            Appodeal.hasConsent = hasConsent;
        }
        public static void setAutoCache(int adTypes, bool autoCache) => autoCacheAdTypes = autoCache ? autoCacheAdTypes | adTypes : autoCacheAdTypes & ~adTypes;
    }
}
