/*
 * Wraps Unity's Social API. StartAuthenticate signs in the local user, and on success the callback
 * starts loading friends, achievements and achievement descriptions. The show and report methods
 * do nothing until authentication has succeeded, so calls made earlier are dropped rather than
 * queued. Each completion callback only writes its result to the debug log.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine;

public class GameCenterCore
{
    public static void StartAuthenticate()
    {
        // A call made while the user is already signed in does nothing, so authentication is not
        // started twice from here.
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(HandleAuthenticated);
        }
    }

    public static void ShowAchievements()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
    }
    public static void ReportScore(string leaderboardId, long score)
    {
        if (Social.localUser.authenticated)
        {
            // Social.ReportScore takes the score first and the leaderboard ID second, the reverse
            // of this method's parameters.
            Social.ReportScore(score, leaderboardId, HandleScoreReported);
        }
    }
    public static void ReportProgress(string achievementId, double progress)
    {
        if (Social.localUser.authenticated)
        {
            // The progress value is passed through without clamping or conversion.
            Social.ReportProgress(achievementId, progress, HandleProgressReported);
        }
    }      
    public static void ShowLeaderboard()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
    }

    private static void HandleAuthenticated(bool success)
    {
        Debug.Log("*** HandleAuthenticated: success = " + success);
        // After a failed sign-in nothing is loaded and nothing retries. Calling StartAuthenticate
        // again is the only way to try once more.
        if (success)
        {
            Social.localUser.LoadFriends(HandleFriendsLoaded);
            Social.LoadAchievements(HandleAchievementsLoaded);
            Social.LoadAchievementDescriptions(HandleAchievementDescriptionsLoaded);
        }
    }
    private static void HandleFriendsLoaded(bool success)
    {
        Debug.Log("*** HandleFriendsLoaded: success = " + success);
    }
    private static void HandleAchievementsLoaded(IAchievement[] achievements)
    {
        Debug.Log("*** HandleAchievementsLoaded");
    }
    private static void HandleAchievementDescriptionsLoaded(IAchievementDescription[] achievementDescriptions)
    {
        Debug.Log("*** HandleAchievementDescriptionsLoaded");
    }
    public static void HandleScoreReported(bool success)
    {
        Debug.Log("*** HandleScoreReported: success = " + success);
    }
    private static void HandleProgressReported(bool success)
    {
        Debug.Log("*** HandleProgressReported: success = " + success);
    }  
}
