// Stand-in for the Google Play Games plugin (Stan's Assets' Android Native: GooglePlayConnection,
// GooglePlayManager, GooglePlusAPI, SA_Singleton): a plain local sign-in, and achievements kept by id
// on this device. There is no account on this machine: Connect() fails and stays signed out unless a test
// has set localAccount.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T _instance;

	// Made on a GameObject of its own on first use, kept across scene loads.
	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject obj = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(obj);
				_instance = obj.AddComponent<T>();
			}
			return _instance;
		}
	}
}

public enum GPConnectionState
{
	STATE_DISCONNECTED,
	STATE_CONNECTED
}

public enum GP_ConnectionResultCode
{
	SUCCESS,
	SIGN_IN_REQUIRED
}

public class GooglePlayConnectionResult
{
	public bool IsSuccess { get { return code == GP_ConnectionResultCode.SUCCESS; } }
	public GP_ConnectionResultCode code { get; private set; }

	public GooglePlayConnectionResult(GP_ConnectionResultCode code)
	{
		this.code = code;
	}
}

public class GooglePlayResult
{
	public bool IsSucceeded { get; private set; }
	public string Message { get; private set; }

	public GooglePlayResult(bool isSucceeded, string message)
	{
		IsSucceeded = isSucceeded;
		Message = message;
	}
}

public class GPAchievement
{
	public string Id;
	public int CurrentSteps;
	public bool IsUnlocked;
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived = delegate { };

	GPConnectionState _state = GPConnectionState.STATE_DISCONNECTED;

	public static GPConnectionState State { get { return Instance._state; } }
	public bool IsConnected { get { return _state == GPConnectionState.STATE_CONNECTED; } }

	// The account a sign-in would use; none unless a test sets one.
	public static string localAccount;

	// Signs the local account in at once and reports it, then loads the achievements.
	public void Connect()
	{
		if (localAccount == null)
		{
			Debug.Log("Google Play: no account to sign in with");
			ActionConnectionResultReceived(new GooglePlayConnectionResult(GP_ConnectionResultCode.SIGN_IN_REQUIRED));
			return;
		}
		_state = GPConnectionState.STATE_CONNECTED;
		GooglePlusAPI.Instance.account = localAccount;
		Debug.Log("Google Play: connected as " + localAccount);
		ActionConnectionResultReceived(new GooglePlayConnectionResult(GP_ConnectionResultCode.SUCCESS));
		GooglePlayManager.LoadAchievements();
	}

	public void Disconnect()
	{
		_state = GPConnectionState.STATE_DISCONNECTED;
		Debug.Log("Google Play: disconnected");
	}
}

public class GooglePlusAPI : SA_Singleton<GooglePlusAPI>
{
	// The account the last Connect signed in with.
	public string account;

	public void ClearDefaultAccount()
	{
		account = null;
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public static event Action<GooglePlayResult> ActionAchievementsLoaded = delegate { };

	List<GPAchievement> _achievements = new List<GPAchievement>();

	public List<GPAchievement> Achievements { get { return _achievements; } }

	internal static void LoadAchievements()
	{
		ActionAchievementsLoaded(new GooglePlayResult(true, "loaded " + Instance._achievements.Count));
	}

	public void UnlockAchievementById(string achievementId)
	{
		getAchievement(achievementId).IsUnlocked = true;
	}

	public void IncrementAchievementById(string achievementId, int numsteps)
	{
		getAchievement(achievementId).CurrentSteps += numsteps;
	}

	// The stand-in for the achievements screen: one log line per achievement kept.
	public void ShowAchievementsUI()
	{
		foreach (GPAchievement a in _achievements)
		{
			Debug.Log("Google Play achievement " + a.Id + ": " + (a.IsUnlocked? "unlocked" : "steps " + a.CurrentSteps));
		}
	}

	public void ResetAllAchievements()
	{
		_achievements.Clear();
	}

	GPAchievement getAchievement(string achievementId)
	{
		GPAchievement found = _achievements.Find(a => a.Id == achievementId);
		if (found == null)
		{
			found = new GPAchievement { Id = achievementId };
			_achievements.Add(found);
		}
		return found;
	}
}
