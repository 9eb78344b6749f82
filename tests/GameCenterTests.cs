/*
 * Drives GameCenterManager against the shared PlayGamesPlatform, which records reported
 * achievement progress and scores by id. Startup signs in and syncs stored completions and best
 * scores under each entry's androidId. Direct reports pass ids unchanged, and window calls sign in
 * first when signed out, while the iOS manager ignores them instead. The configs' id lookup is
 * checked too.
 */
using System;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Common.GameCenter;
using A = AchievementConfig.Definition;
using L = LeaderboardConfig.Definition;

public class GameCenterTests
{
    static PlayGamesPlatform play => PlayGamesPlatform.Instance;

    /// <summary>
    /// PlayGamesPlatform.Instance is shared across tests, so it is signed out and its records are
    /// cleared before every start.
    /// </summary>
    static GameCenterManager Start(Action<Zenject.SceneContext> configure = null)
    {
        play.SignOut();
        play.progress.Clear();
        play.scores.Clear();
        return Scene.Start(configure: configure).Container.Resolve<GameCenterManager>();
    }

    static void Configure(Zenject.SceneContext context)
    {
        // Only a has a stored completion and only l a stored best of 42, so b and m give the sync
        // nothing to report.
        context.Container.Resolve<AchievementConfig>().achievements.AddRange(new[] { new A { id = "a", androidId = "ga" }, new A { id = "b", androidId = "gb" } });
        context.Container.Resolve<LeaderboardConfig>().leaderboards.AddRange(new[] { new L { id = "l", androidId = "gl" }, new L { id = "m", androidId = "gm" } });
        PlayerPrefs.SetInt("tbs.achievements.a", 1);
        PlayerPrefs.SetString("tbs.leaderboards.l", "42");
    }

    [Fact]
    public void SignsInAndSyncsStoredAchievementsAndBestScoresByPlatformId()
    {
        Start(Configure);

        Assert.Same(play, Social.Active);
        Assert.True(play.localUser.authenticated);
        Assert.Equal(new Dictionary<string, double> { ["ga"] = 100 }, play.progress);
        Assert.Equal(new Dictionary<string, long> { ["gl"] = 42 }, play.scores);
    }

    [Fact]
    public void InitializesOnlyOnce()
    {
        var manager = Start();
        // Swapping Social.Active after startup shows that a second Initialize does not make the
        // Play platform active again.
        var other = new Local();
        Social.Active = other;

        manager.Initialize();

        Assert.Same(other, Social.Active);
    }

    [Fact]
    public void ReportsProgressAndScoresAndResetsEveryConfiguredAchievement()
    {
        var manager = Start(Configure);

        manager.CompleteAchievement("x");
        manager.ReportScore(7, "s");
        // Ids x and s are absent from the configs, yet they are reported as given, unmapped.
        Assert.Equal(100, play.progress["x"]);
        Assert.Equal(7, play.scores["s"]);

        manager.ResetAchievements();
        // Reset zeroes both configured achievements by platform id and leaves the unconfigured x
        // at 100.
        Assert.Equal(new[] { 0d, 0d, 100d }, new[] { play.progress["ga"], play.progress["gb"], play.progress["x"] });
    }

    [Theory]
    [InlineData("achievements")]
    [InlineData("leaderboards")]
    public void SignsInInsteadOfShowingAWindowWhenSignedOut(string window)
    {
        var manager = Start();
        manager.CompleteAchievement("x");
        manager.ReportScore(1, "s");
        play.SignOut();
        Action show = window == "achievements" ? manager.ShowAchievementsWindow : manager.ShowLeaderboardWindow;

        // While signed out, the first call only signs in and prints nothing; the second call, now
        // signed in, prints the window.
        Assert.Empty(Scene.Output(show));
        Assert.True(play.localUser.authenticated);
        Assert.StartsWith("[" + window + "]", Scene.Output(show));
    }

    [Fact]
    public void IOSManagerIgnoresWindowsWhenSignedOut()
    {
        var container = Scene.Start().Container;
        var local = new Local();
        local.progress["x"] = 100;
        local.scores["s"] = 1;
        Social.Active = local;
        // Rebinding after startup relies on the latest Bind replacing the earlier one, so this
        // Resolve builds a fresh IOSGameCenterManager.
        container.Bind<GameCenterManager>().To<IOSGameCenterManager>().AsSingle();
        var manager = container.Resolve<GameCenterManager>();

        Assert.Empty(Scene.Output(() => { manager.ShowAchievementsWindow(); manager.ShowLeaderboardWindow(); }));
        Assert.False(local.localUser.authenticated);
    }

    [Fact]
    public void ConfigsMapIdsFirstDuplicateWinsAndUnknownIsNullWithAnError()
    {
        var achievements = ScriptableObject.CreateInstance<AchievementConfig>();
        achievements.achievements.AddRange(new[] { new A { id = "a", androidId = "1" }, new A { id = "a", androidId = "2" } });
        var leaderboards = ScriptableObject.CreateInstance<LeaderboardConfig>();
        leaderboards.leaderboards.AddRange(new[] { new L { id = "l", androidId = "1" }, new L { id = "l", androidId = "2" } });

        // Both configs keep the first entry for a repeated id, and an unknown id gives null plus
        // one printed error each.
        Assert.Equal("1", achievements.GetPlatformDependentId("a"));
        Assert.Equal("1", leaderboards.GetPlatformDependentId("l"));
        Assert.Equal("Achievement: z not found in definition!\nLeaderboard: z not found in definition!\n", Scene.Output(() =>
        {
            Assert.Null(achievements.GetPlatformDependentId("z"));
            Assert.Null(leaderboards.GetPlatformDependentId("z"));
        }));
    }
}
