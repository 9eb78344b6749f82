/*
 * Connects the game to Google Play Games through Unity's Social API. Initialize configures and
 * activates the Play Games platform once, and Authenticate signs the user in. The other members
 * report achievements and scores or open the platform UIs. Sign-in results pass through
 * ProcessAuthentication to the base class's OnAuthenticationSucceed and then to the static
 * OnAuthenticated or OnAuthFailed events. Initialize should run first, because Social calls reach
 * Play Games only after Activate.
 */
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace Zalvevex.Common
{
    public class AndroidGameCenterManager : GameCenter.GameCenterManager
    {
        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check when
        /// nobody has subscribed.
        /// </summary>
        public static event Action OnAuthenticated = () => { };
        public static event Action OnAuthFailed = () => { };
    
        private bool initialized;
        
        public override void CompleteAchievement(string achievementId)
        {
            // Progress 100 marks the achievement as fully unlocked. The id is passed unchanged, so
            // it must already be the platform id, and the success result is ignored.
            Social.ReportProgress(achievementId, 100.0f, success => { });
        }
        
        public override void Authenticate()
        {
            GooglePlayGames.PlayGamesPlatform.Instance.Authenticate(ProcessAuthentication, false);
        }
        
        private void ProcessAuthentication(bool success, string info)
        {
            if (success)
            { 
                OnAuthenticationSucceed();
                OnAuthenticated();
            }
            else
            {
                OnAuthFailed();
            }
        }

        public override bool IsUserAuthenticated()
        {
            return Social.localUser.authenticated;
        }
                
        public override void ShowAchievementsWindow()
        {
            // When the user is not signed in, this starts sign-in instead of opening the UI. This
            // method does not open the window after sign-in completes.
            if (!IsUserAuthenticated())
            {
                Authenticate();
            }
            else
            {
                Social.ShowAchievementsUI();
            }
        }
        
        public override void ShowLeaderboardWindow()
        {
            if (!IsUserAuthenticated())
            {
                Authenticate();
            }
            else
            {
                Social.ShowLeaderboardUI();
            }
        }

        private void ProcessLoadedAchievements(IAchievement[] achievements)
        {
            Social.ShowAchievementsUI();
        }

        public override void ReportScore(long score, string scoreId)
        {
            Social.ReportScore(score, scoreId, success => { });
        }
        
        public void GetAllAchievements(Action<IAchievement[]> callback)
        {
            Social.LoadAchievements(callback);
        }
        
        public override void ResetAchievements()
        {
            // _achievementConfig comes from the base class. Each logical id is mapped to its
            // Android id through the config, and its progress is then reported as 0.
            foreach (var achDef in _achievementConfig.achievements)
            {
                var id = _achievementConfig.GetPlatformDependentId(achDef.id);
                Social.ReportProgress(id, 0.0d, success => { });
            }
        }

        public override void Initialize()
        {
            // The flag turns repeated calls into no-ops, so each manager object configures and
            // activates Play Games only once.
            if(initialized) return;
            
            // Play Games debug logging is on only in development builds.
            PlayGamesPlatform.DebugLogEnabled = Debug.isDebugBuild;
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
                .EnableSavedGames()
                .Build();
            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.Activate();
            
            initialized = true;
        }

        public override void SyncAchievements()
        {
           DefaultAchievementSync();
        }

        public override void SyncLeaderBoards()
        {
            DefaultLeaderboardsSync();
        }
    }
}
