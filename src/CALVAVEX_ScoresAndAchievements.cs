/*
 * Offers a static front for achievements and leaderboards. Public static methods check the
 * connection and forward to virtual L_ methods on one component instance; the base L_ methods only
 * log or return false. Init creates the Android subclass, which overrides them with Google Play
 * calls. Subclasses report results back through the C_ methods, which call the single pending
 * callback and then clear it. Every public method except Init reads Instance or the static
 * collections, so Init must run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class CALVAVEX_ScoresAndAchievements : MonoBehaviour
{
    protected static CALVAVEX_ScoresAndAchievements Instance;

    public static bool IsInitialised { get; private set; }

    protected static List<DAchievement> achievements;
	protected static Dictionary<string, LeaderboardData> leaderboards;


	public static void Init(System.Action<bool> connectionResults = null)
	{
		Init(false, connectionResults);
	}

	public static void Login(System.Action<bool> connectionResults = null)
	{
		Init(true, connectionResults);
	}

	static void Init(bool forceConnect, System.Action<bool> connectionResults = null)
	{
		if (Instance == null)
		{
            // The component is created once; later Init calls reuse it.
            Instance = CALVAVEXWrappersCore.CreateComponentInstance<CALVAVEX_ScoresAndAchievements_Android>();
        }

		// Replaces any pending callback, so an earlier caller still waiting for a connection
		// result is not called.
		Instance.onConnectionResult = connectionResults;
		
		// Each Init, including the reconnects triggered below, replaces both collections with
		// empty ones and drops anything registered earlier.
		achievements = new List<DAchievement>();
        leaderboards = new Dictionary<string, LeaderboardData>();

		// Reached only if CreateComponentInstance returned null; the failure is then reported to
		// the callback at once.
		if (Instance == null)
		{
			if (CALVAVEXWrappersCore.LogLevel >= LogLevel.ERROR) Debug.Log("CALVAVEX Achievements: Instantiation failed");
			IsInitialised = false;
			if (connectionResults != null)
			{
				connectionResults(false);
			}
		}
		else
		{
            Instance.L_SetUpCallbacks();
			Instance.L_Initialise(forceConnect);
			// Set once the plugin setup has started, not when a connection exists. The connection
			// result arrives later through C_ConnectionSuccessful or C_ConnectionFailed.
			IsInitialised = true;
		}
	}

	public static bool IsConnected()
	{
        return Instance.L_IsConnected();
	}

    public static void Logout(System.Action logoutCallback = null)
    {
        if (!IsConnected())
        {
			// When already logged out, the callback runs at once and the plugin is not called.
			if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Achievements: Logout Error - Already logged out");
			if (logoutCallback != null)
            {
				logoutCallback();
			}
			return;
        }

		Instance.onLogoutResults = logoutCallback;
		Instance.L_Logout();
	}

	public static bool ShowAchievements()
	{
		if (!IsConnected())
		{
            if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Achievements: Show Achievements - No Connection");
            // Forces a login and passes C_ReconnectForAchievements, which calls ShowAchievements
            // again on success. The false return means nothing was shown now.
            Init(true, Instance.C_ReconnectForAchievements);
            return false;
		}

        Instance.L_ShowAchievements();
        return true;
	}

	public static void UnlockAchievement(DAchievement achievement)
	{
        Debug.Log("BASE UNLOCK ACHIEVEMENT");
        if (!IsConnected())
		{
			Debug.Log("CALVAVEX Achievements: Unlock Achievement - No Connection");
			return;
        }

		Instance.L_UnlockAchievement(achievement);
	}

	public static void RevealAchievement(DAchievement achievement)
	{
		if (!IsConnected())
		{
			if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Achievements: Reveal Achievement - No Connection");
			return;
		}

		// DAchievement as shown does not override Equals, so IndexOf matches only the same object
		// that was added to the list.
		int index = achievements.IndexOf(achievement);

		if (index != -1)
		{
			Instance.L_RevealAchievement(achievements[index]);
		}
		else
		{
			if (CALVAVEXWrappersCore.LogLevel >= LogLevel.WARNING) Debug.Log("CALVAVEX Achievements: Reveal Achievement Warning - No achievement defined: " + achievement);
		}
	}

	public static void IncrementAchievement(DAchievement achievement, int amount)
	{
		// Forwarded without a connection check or list lookup.
		Instance.L_IncrementAchievement(achievement, amount);
	}

	public static bool IsAchievementUnlocked(DAchievement achievement)
	{
		int index = achievements.IndexOf(achievement);

		if (index != -1)
		{
			// The unlocked state comes from the primary user's saved data through
			// DAchievement.isUnlocked, not from the platform.
			return achievements[index].isUnlocked;
		}
		else
		{
            if (CALVAVEXWrappersCore.LogLevel >= LogLevel.WARNING) Debug.Log("CALVAVEX Achievements: Is Achievement Unlocked Warning - No achievement defined: " + achievement);
        }
        return false;
	}

	public static bool IsAchievementHidden(DAchievement achievement)
	{
		int index = achievements.IndexOf(achievement);

		if (index != -1)
		{
			// An achievement counts as hidden only while it is still locked.
			return !achievements[index].isUnlocked && achievements[index].isHidden;
		}
		else
		{
            if (CALVAVEXWrappersCore.LogLevel >= LogLevel.WARNING) Debug.Log("CALVAVEX Achievements: Is Achievement Hidden Warning - No achievement defined: " + achievement);
        }
		return false;
	}

	public static void ShowAllLeaderboards()
	{	
		if (!IsConnected())
		{
			if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Leaderboards: Show All Leaderboards - No Connection");
            // Retries the full leaderboard view after a forced login, through
            // C_ReconnectForLeaderboards.
            Init(true, Instance.C_ReconnectForLeaderboards);
			return;
		}

		Instance.L_ShowAllLeaderboards();
	}

	public static void ShowLeaderboard(string leaderboard, LeaderboardScope scope)
	{
		if (!IsConnected())
		{
			if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Leaderboards: Show Leaderboard - No Connection");
            Init(true, Instance.C_ReconnectForLeaderboards);
			return;
		}

		if (leaderboards.ContainsKey(leaderboard))
		{
			Instance.L_ShowLeaderboard(leaderboard, scope);
		}
		else
		{
            if (CALVAVEXWrappersCore.LogLevel >= LogLevel.WARNING) Debug.Log("CALVAVEX Achievements: Show Leaderboard Warning - No Leaderboard defined: " + leaderboard);
        }
	}

	public static void SubmitScore(string leaderboard, int newScore)
	{
		if (!IsConnected())
		{
			if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Leaderboards: Submit Score - No Connection");
			return;
		}

		if (leaderboards.ContainsKey(leaderboard))
		{
			Instance.L_SubmitScore(leaderboard, newScore);
			// The score always goes to the platform, and the local best is kept separately. With
			// positiveIsBetter false and a stored 120, submitting 95 stores 95, and submitting 130
			// after that keeps 95. A new LeaderboardData starts at the worst possible value, so
			// the first submit always replaces it.
			if ((leaderboards[leaderboard].positiveIsBetter && leaderboards[leaderboard].score < newScore) || (!leaderboards[leaderboard].positiveIsBetter && leaderboards[leaderboard].score > newScore))
			{
				leaderboards[leaderboard].SetScore(newScore);
			}
		}
		else
		{
            if (CALVAVEXWrappersCore.LogLevel >= LogLevel.WARNING) Debug.Log("CALVAVEX Achievements: Submit Score Warning - No Leaderboard defined: " + leaderboard);
		}
	}

	public static int GetScore(string leaderboard)
	{
		if (IsConnected())
		{
			// Returns the locally cached best, not a platform value; -1 means not connected.
			return leaderboards[leaderboard].score;
		}
		else
		{
            if (CALVAVEXWrappersCore.LogLevel >= LogLevel.WARNING) Debug.Log("CALVAVEX Leaderboard: Get Score - No leaderboard defined: " + leaderboard);
        }

		return -1;
	}


	/// <summary>
	/// Called by subclasses. The callback fires once and is then cleared, so a later result with no
	/// new Init reaches no one.
	/// </summary>
	protected void C_ConnectionSuccessful()
	{
		if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Achievements: Connection Successful");
		if (onConnectionResult != null)
		{
			onConnectionResult(true);
		}

		onConnectionResult = null;
	}

	protected void C_ConnectionFailed(string error)
	{
		if (CALVAVEXWrappersCore.LogLevel >= LogLevel.ERROR) Debug.Log("CALVAVEX Achievements: Connection Failed - " + error);
		if (onConnectionResult != null)
		{
			onConnectionResult(false);
		}

		onConnectionResult = null;
	}

	private System.Action<bool> onConnectionResult;
    private System.Action onLogoutResults;

    protected void C_LoggedOut()
    {
		if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Achievements: Logged out");
		if (onLogoutResults != null)
        {
            onLogoutResults();
		}
        onLogoutResults = null;
	}

	/// <summary>
	/// Used as a reconnect callback; a failed reconnect does nothing further.
	/// </summary>
	void C_ReconnectForAchievements(bool success)
	{
		if (success)
		{
			ShowAchievements();
		}
	}


	void C_ReconnectForLeaderboards(bool success)
	{
		if (success)
		{
			ShowAllLeaderboards();
		}
	}


	/// <summary>
	/// Base defaults for builds without a plugin. Because L_IsConnected returns false here, every
	/// public method that checks the connection takes its not-connected path.
	/// </summary>
	protected virtual void L_Initialise(bool forceLogin)				{ if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Achievements: Initialised - No Plugin"); }
	protected virtual void L_SetUpCallbacks()							{ }

	protected virtual bool L_IsConnected()								{ return false; }
	protected virtual void L_Logout()									{ if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Achievements: Logout - No Plugin"); }

	protected virtual void L_ShowAchievements()							{ if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Achievements: Show Achievements - No Plugin"); }
	 
	protected virtual void L_UnlockAchievement(DAchievement achievement){ if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Achievements: Unlock Achievement - No Plugin"); }
	protected virtual void L_IncrementAchievement(DAchievement achievement, int amount) { }
	protected virtual void L_RevealAchievement(DAchievement achievement){ if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Achievements: Reveal Achievement - No Plugin"); }

	protected virtual void L_ShowAllLeaderboards()						{ if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Leaderboards: Show All Leaderboards - No Plugin"); }
	protected virtual void L_ShowLeaderboard(string leaderboard, LeaderboardScope scope) { if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Leaderboards: Show Leaderboard - No Plugin"); }
	protected virtual void L_SubmitScore(string leaderboard, int newScore) { if (CALVAVEXWrappersCore.LogLevel >= LogLevel.INFO) Debug.Log("CALVAVEX Leaderboards: Submit Score - No Plugin"); }
}
