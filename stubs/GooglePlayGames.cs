// Stand-in for the Play Games plugin: sign-in always succeeds; best scores are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        readonly Dictionary<string, long> best = new Dictionary<string, long>();
        public ILocalUser localUser => this;
        public bool authenticated { get; private set; }

        public static void Activate() => Social.Active ??= new PlayGamesPlatform();

        /// <summary>
        /// Sign-in succeeds at once with no prompt here, unlike the real plugin, which can fail.
        /// </summary>
        public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }

        public void ReportScore(long score, string board, Action<bool> callback) { best[board] = Math.Max(best.GetValueOrDefault(board), score); callback(true); }

        public void ShowLeaderboardUI(string board) =>
            Console.WriteLine("Leaderboard " + board + (best.TryGetValue(board, out long b) ? " best " + b : " no score"));
    }
}
