/*
 * Implements the wrapper's L_ hooks with Google Play. Initialising subscribes to the connection
 * result and starts Connect. The connection and achievements-loaded handlers unsubscribe
 * themselves, so each fires once per subscription. Only achievements flagged isMobile reach Google
 * Play, addressed by their googleID.
 */
using UnityEngine;

public class CALVAVEX_ScoresAndAchievements_Android : CALVAVEX_ScoresAndAchievements
{

    protected override void L_Initialise(bool forceLogin)
    {
        // Subscribed on each call and removed in the handler, so repeated logins do not stack
        // handlers once a result has arrived.
        GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
        GooglePlayConnection.Instance.Connect();
    }

	protected override void L_SetUpCallbacks()
	{
		// The base Init calls this before L_Initialise, so the handler is in place before
		// connecting.
		GooglePlayManager.ActionAchievementsLoaded += OnAchievementsLoaded;
	}

	protected override bool L_IsConnected()
    {
        // Only STATE_CONNECTED counts; every other connection state reads as disconnected.
        return GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED;
    }

    // Signs out at once, so the front's logout callback runs now.
    protected override void L_Logout()
    {
        GooglePlayConnection.Instance.Disconnect();
        C_LoggedOut();
    }

    protected override void L_UnlockAchievement(DAchievement achievement)
    {
        Debug.Log("UNLOCK ACHIEVEMENT " + achievement.id);
        // Achievements not flagged for mobile are logged and skipped.
        if (!achievement.isMobile)
            return;

        GooglePlayManager.Instance.UnlockAchievementById(achievement.googleID);
    }

	protected override void L_IncrementAchievement(DAchievement achievement, int amount)
	{
        Debug.Log("INCREMENT ACHIEVEMENT " + achievement.id + " by " + amount);
        if (!achievement.isMobile)
			return;

		GooglePlayManager.Instance.IncrementAchievementById(achievement.googleID, amount);
    }

    void ActionConnectionResultReceived(GooglePlayConnectionResult result)
    {
        GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;
        if (result.IsSuccess)
        {
            Debug.Log("Google Play connected successfully");
        }
        else
        {
            Debug.Log("Google Play connection failed with code: " + result.code.ToString());
        }
    }

    void OnAchievementsLoaded(GooglePlayResult result)
    {
        GooglePlayManager.ActionAchievementsLoaded -= OnAchievementsLoaded;
		if (result.IsSucceeded) 
		{
            Debug.Log("Total Achievements:" + GooglePlayManager.Instance.Achievements.Count);
		} 
		else 
		{
			Debug.Log("Achievements failed to load with error: " + result.Message);
		}
    }
}
