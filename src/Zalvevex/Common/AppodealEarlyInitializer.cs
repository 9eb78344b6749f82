/*
 * Initializes the Appodeal ad SDK from Awake, as soon as the object loads, for interstitial and
 * rewarded video ads. It always uses android_appId as the app key. Before initializing, it
 * disables the vungle network and the external storage permission check, then turns on automatic
 * caching for both ad types.
 */
using System;
using AppodealAds.Unity.Api;
using UnityEngine;

namespace Zalvevex.Common
{
    public class AppodealEarlyInitializer : MonoBehaviour
    {
        public string android_appId;
        public string ios_appId;
        protected string _appId;
        private Action<bool> _callback;
        private bool _rewardedFinished;
        private const string userAgeKey = "tbs.appodeal.userAge";
        private const string userGenger = "tbs.appodeal.userGender";
        private string _currentPlacement = string.Empty;
        
        private void Awake()
        {
            Initialize();
        }

        public void Initialize()
        {
            _appId = android_appId;
            
            Appodeal.disableNetwork("vungle");
            string appKey = _appId;
            Appodeal.disableWriteExternalStoragePermissionCheck();
            Appodeal.initialize(appKey, Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO, false);
            
            Appodeal.setAutoCache(Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO, true);
        }
    }
}
