/*
 * Game center manager that does nothing. Every override has an empty body except
 * IsUserAuthenticated, which always returns true. Code that checks sign-in therefore goes ahead as
 * if the user were signed in, while no report, window or sync takes place.
 */
namespace Zalvevex.Common
{
    public class LoggerGameCenterManager : GameCenter.GameCenterManager
    {
        public override void CompleteAchievement(string achievementId)
        {
        }

        public override void Authenticate()
        {
        }

        public override bool IsUserAuthenticated()
        {
            return true;
        }

        public override void ShowAchievementsWindow()
        {
        }

        public override void ShowLeaderboardWindow()
        {
        }

        public override void ReportScore(long score, string scoreId)
        {
        }

        public override void ResetAchievements()
        {
        }

        public override void SyncAchievements()
        {
        }

        public override void SyncLeaderBoards()
        {
        }
    }
}
