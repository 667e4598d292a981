// Stand-in for the platform's sign-in / leaderboard service (Google Play Games on Android,
// Game Center on iOS) that the game's ThirdParty wrapper talks to. There is no such service
// here: it logs what the game asked for (Debug.Log) and keeps it: whether the player signed
// in, the best score sent to each leaderboard, the achievements unlocked, how often the
// leaderboard and achievements screens were asked for. As the real service, it takes scores
// and achievements only from a signed-in player.
using System.Collections.Generic;
using UnityEngine;

namespace GameServices
{
    public static class PlayGames
    {
        public static bool IsSignedIn { get; private set; }
        public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
        public static readonly List<string> Achievements = new List<string>();
        public static int LeaderboardShown { get; private set; }
        public static int AchievementsShown { get; private set; }

        public static bool SignIn()
        {
            IsSignedIn = true;
            Debug.Log("[PlayGames] SignIn");
            return true;
        }

        public static bool ReportScore(long score, string leaderboard)
        {
            Debug.Log("[PlayGames] ReportScore " + leaderboard + " " + score + (IsSignedIn ? "" : " (not signed in)"));
            if (!IsSignedIn)
                return false;
            if (!Scores.TryGetValue(leaderboard, out long best) || score > best)
                Scores[leaderboard] = score;
            return true;
        }

        public static bool UnlockAchievement(string achievement)
        {
            Debug.Log("[PlayGames] UnlockAchievement " + achievement + (IsSignedIn ? "" : " (not signed in)"));
            if (!IsSignedIn)
                return false;
            if (!Achievements.Contains(achievement))
                Achievements.Add(achievement);
            return true;
        }

        public static void ShowLeaderboardUI()
        {
            LeaderboardShown++;
            Debug.Log("[PlayGames] ShowLeaderboardUI");
        }

        public static void ShowAchievementsUI()
        {
            AchievementsShown++;
            Debug.Log("[PlayGames] ShowAchievementsUI");
        }
    }
}
