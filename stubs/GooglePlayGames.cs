// Stand-in for the Google Play Games plug-in (GooglePlayGames): an offline sign-in service, no server.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : Local
    {
        static PlayGamesPlatform instance;
        internal static BasicApi.PlayGamesClientConfiguration configuration;
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();
        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) => PlayGamesPlatform.configuration = configuration;
        public static PlayGamesPlatform Activate() => (PlayGamesPlatform)(Social.Active = Instance);
        /// <summary>
        /// Always succeeds at once and ignores silent; the real plug-in signs in through Google
        /// Play and can report failure.
        /// </summary>
        public void Authenticate(Action<bool, string> callback, bool silent)
        {
            user.authenticated = true;
            callback?.Invoke(true, "");
        }
        public void SignOut() => user.authenticated = false;
    }
}

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        internal bool savedGames;
        public class Builder
        {
            bool savedGames;
            public Builder EnableSavedGames() { savedGames = true; return this; }
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration { savedGames = savedGames };
        }
    }
}
