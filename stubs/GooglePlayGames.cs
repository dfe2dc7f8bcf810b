// Stand-in for the Google Play Games plugin, a sign-in service this machine can't reach: one local
// player, whose scores and achievements are kept in memory. No files, no network.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }

    public enum LeaderboardStart { PlayerCentered }
    public enum LeaderboardCollection { Public }
    public enum LeaderboardTimeSpan { AllTime }

    public class LeaderboardScoreData
    {
        public IScore[] Scores;
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        class Player : ILocalUser, IScore
        {
            public string userID => "local-player";
            public string userName => "LocalPlayer";
            public bool authenticated { get; set; }

            /// <summary>
            /// Sign-in here always succeeds at once, with no account prompt or network, unlike the
            /// real plugin, where it can fail or be cancelled.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }

        record Achievement(string id, double percentCompleted) : IAchievement
        {
            public bool completed => percentCompleted >= 100;
        }

        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; private set; }
        Player player = new Player();
        Dictionary<string, long> bestScores = new Dictionary<string, long>();
        Dictionary<string, Achievement> achievements = new Dictionary<string, Achievement>();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) => Instance ??= new PlayGamesPlatform();
        public static void Activate() => Social.Active = Instance;
        public ILocalUser localUser => player;

        // Host side: the player signs out, as from the device's settings.
        public void SignOut() => player.authenticated = false;

        /// <summary>
        /// Only logs the stored scores, where the real plugin opens its leaderboard screen.
        /// </summary>
        public void ShowLeaderboardUI() => Debug.Log("Leaderboard UI, best scores: " + string.Join(", ", bestScores));
        public void ShowAchievementsUI() => Debug.Log("Achievements UI: " + string.Join(", ", achievements.Values));

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (player.authenticated)
            {
                bestScores[board] = Math.Max(bestScores.GetValueOrDefault(board), score);
            }
            callback(player.authenticated);
        }

        public void ReportProgress(string id, double progress, Action<bool> callback)
        {
            if (player.authenticated)
            {
                achievements[id] = new Achievement(id, progress);
            }
            callback(player.authenticated);
        }

        // One player, so at most one row, whatever the start, collection and time span.
        public void LoadScores(string board, LeaderboardStart start, int rowCount, LeaderboardCollection collection, LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
        {
            callback(new LeaderboardScoreData { Scores = bestScores.ContainsKey(board) ? new IScore[] { player } : new IScore[0] });
        }

        public void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback) => callback(userIDs.Contains(player.userID) ? new IUserProfile[] { player } : new IUserProfile[0]);

        public void LoadAchievements(Action<IAchievement[]> callback) => callback(achievements.Values.ToArray());
    }
}
