/*
 * Wraps Unity's Social API without keeping state: each method forwards to Social and passes the
 * result to an optional callback. Sign-in is the exception: it answers through SendMessage to a
 * GameObject found by name, with "success" or "fail".
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using BelviNia.Tools;

namespace BelviNia.GameCenter
{
    /// <summary>
    /// Game Center，经Unity的Social接口
    /// </summary>
    public static class TJGameCenter
    {
        /// <summary>
        /// 登录，结果(success或fail)发往cb的GameObject与方法
        /// </summary>
        public static void AuthenticateGameCenter(CallBackInfo cb)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                Debug.Log("TJGameCenter:登录:" + success);
                if (cb != null)
                {
                    // The named object must exist when the result arrives, since Find gives null
                    // when no object matches.
                    GameObject.Find(cb.objName).SendMessage(cb.methodName, success ? "success" : "fail");
                }
            });
        }

        public static void LoadAchievements(Action<IAchievement[]> onDone)
        {
            Social.LoadAchievements((IAchievement[] achievements) =>
            {
                if (onDone != null)
                {
                    onDone(achievements);
                }
            });
        }

        public static void ReportProgress(string achievementId, double progress, Action<bool> onDone)
        {
            // Unity reads progress as a percentage, with 100 meaning complete.
            Social.ReportProgress(achievementId, progress, (bool success) =>
            {
                if (onDone != null)
                {
                    onDone(success);
                }
            });
        }

        public static void ShowAchievements()
        {
            Social.ShowAchievementsUI();
        }

        public static void ReportScore(string leaderboardId, long score)
        {
            // Social takes the score before the board id. The result is only logged, so callers
            // learn nothing of a failure.
            Social.ReportScore(score, leaderboardId, (bool success) =>
            {
                Debug.Log("TJGameCenter:上报分数:" + success);
            });
        }

        public static void ShowLeaderboard()
        {
            Social.ShowLeaderboardUI();
        }
    }
}
