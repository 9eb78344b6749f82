/*
 * Game center manager for iOS built on Unity's Social API. Zenject calls Inject once dependencies
 * are set, which runs the base class Initialize and then Authenticate. The window methods return
 * silently when the local user is not signed in, unlike the Android manager, which starts sign-in
 * instead. SyncAchievements runs both the achievement and leaderboard default syncs, so
 * SyncLeaderBoards repeats only the second.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Zenject;

namespace Zalvevex.Common
{
    public class IOSGameCenterManager : GameCenter.GameCenterManager
    {
        [Inject]
        void Inject()
        {
            Initialize();
            Authenticate();
        }
        
        public override void CompleteAchievement(string achievementId)
        {
        }

        public override void Authenticate()
        {
            
        }

        private void ProcessAuthentication(bool success)
        {
            if (success)
            { 
                OnAuthenticationSucceed();
            }
        }

        public override bool IsUserAuthenticated()
        {
            return Social.localUser.authenticated;
        }

        public override void ShowAchievementsWindow()
        {
            if (!IsUserAuthenticated()) return;
            
            Social.ShowAchievementsUI();
        }

        public override void ShowLeaderboardWindow()
        {
            if (!IsUserAuthenticated()) return;
            
            Social.ShowLeaderboardUI();
        }

        public void GetAllAchievements(Action<IAchievement[]> callback)
        {
            Social.LoadAchievements(callback);
        }

        public override void ResetAchievements()
        {
        }

        public override void SyncAchievements()
        {
          DefaultAchievementSync();
          DefaultLeaderboardsSync();
        }

        public override void SyncLeaderBoards()
        {
          DefaultLeaderboardsSync();
        }

        public override void ReportScore(long score, string scoreId)
        {
            // The report result is ignored, and scoreId is passed as given, so it must already be
            // the platform leaderboard id.
            Social.ReportScore(score, scoreId, success => { });
        }
    }
}
