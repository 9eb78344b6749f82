/*
 * Base for platform game-service managers. Subclasses implement sign-in, achievements and
 * leaderboards. OnAuthenticationSucceed, callable only from subclasses, runs both syncs. The
 * default helpers push stored unlocks and best scores, using ids mapped through the configs'
 * GetPlatformDependentId.
 */
using Zenject;

namespace Zalvevex.Common.GameCenter
{
    /// <summary>
    /// Base of the platform managers; after sign-in it pushes the locally stored achievements and
    /// best scores to the platform.
    /// </summary>
    public abstract class GameCenterManager
    {
        [Inject] protected AchievementConfig _achievementConfig;
        [Inject] protected LeaderboardConfig _leaderboardConfig;
        [Inject] protected IStorageService _storage;

        public abstract void CompleteAchievement(string achievementId);
        public abstract void Authenticate();
        public abstract bool IsUserAuthenticated();
        public abstract void ShowAchievementsWindow();
        public abstract void ShowLeaderboardWindow();
        public abstract void ReportScore(long score, string scoreId);
        public abstract void ResetAchievements();
        public abstract void SyncAchievements();
        public abstract void SyncLeaderBoards();

        public virtual void Initialize()
        {
        }

        /// <summary>
        /// Achievements sync before leaderboards. Both calls are abstract, so each platform decides
        /// whether to reuse the default helpers below.
        /// </summary>
        protected void OnAuthenticationSucceed()
        {
            SyncAchievements();
            SyncLeaderBoards();
        }

        protected void DefaultAchievementSync()
        {
            foreach (var achievement in _achievementConfig.achievements)
            {
                // Only ids whose stored bool reads true are reported; a missing key defaults to
                // false and is skipped.
                if (_storage.GetBool("tbs.achievements." + achievement.id))
                {
                    CompleteAchievement(_achievementConfig.GetPlatformDependentId(achievement.id));
                }
            }
        }

        protected void DefaultLeaderboardsSync()
        {
            foreach (var leaderboard in _leaderboardConfig.leaderboards)
            {
                var best = _storage.GetLong("tbs.leaderboards." + leaderboard.id);
                // A missing or unparsable key yields 0, so only positive stored bests are
                // reported. For example, a stored 1200 is sent as score 1200.
                if (best > 0)
                {
                    ReportScore(best, _leaderboardConfig.GetPlatformDependentId(leaderboard.id));
                }
            }
        }
    }
}
