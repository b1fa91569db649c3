// Game Center 的替身: Social、IAchievement、ILocalUser。登录总是成功，进度与分数存在内存中。
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
    }

    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback)
            {
                // Always succeeds at once; in Unity the result depends on the platform sign-in.
                callback(true);
            }
        }

        class Achievement : IAchievement
        {
            public string id { get; set; }
            public double percentCompleted { get; set; }
        }

        static Dictionary<string, double> progresses = new Dictionary<string, double>();
        static Dictionary<string, long> scores = new Dictionary<string, long>();

        public static ILocalUser localUser = new LocalUser();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            progresses[achievementID] = progress;
            // Always stores the value and reports true; Unity can report false.
            callback(true);
        }

        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            // Lists only the achievements reported during this run.
            callback(progresses.Select((KeyValuePair<string, double> item) =>
                (IAchievement)new Achievement { id = item.Key, percentCompleted = item.Value }).ToArray());
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            Debug.Log("[GameCenter] ReportScore " + board + " " + score);
            callback(true);
        }

        public static void ShowAchievementsUI()
        {
            Debug.Log("[GameCenter] ShowAchievementsUI");
        }

        public static void ShowLeaderboardUI()
        {
            Debug.Log("[GameCenter] ShowLeaderboardUI");
        }
    }
}
