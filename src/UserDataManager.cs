using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;
using Rewired;

/// <summary>
/// Keeps each signed-in user's data by user id, and the device-wide settings, in JSON files under
/// Application.persistentDataPath. One local user is signed in on this platform; the first user
/// loaded becomes the primary user.
/// </summary>
public class UserDataManager : MonoBehaviour
{
	static UserDataManager _instance;

	public event Action usersChangedCallback;
	public event Action primaryUserChangedCallback;
	public event Action<int> OnUserDataLoadedCallback;

	Dictionary<int, UserData> _users = new Dictionary<int, UserData>();
	List<int> _activeUserIds = new List<int>();
	UserData _settingsData;
	int _primaryUserId = -1;
	int _previousActivePrimaryUser = -1;

	static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions { IncludeFields = true };

	public static UserDataManager Instance
	{
		get
		{
			// Made on first use and kept across scene loads.
			if (_instance == null)
			{
				GameObject obj = new GameObject("UserDataManager");
				DontDestroyOnLoad(obj);
				_instance = obj.AddComponent<UserDataManager>();
			}
			return _instance;
		}
	}

	public static UserData PrimaryUser { get { return GetUser(Instance._primaryUserId); } }
	public static int primaryUserId { get { return Instance._primaryUserId; } }
	// The last primary user that was signed in; kept when the primary user goes.
	public static int previousActivePrimaryUser { get { return Instance._previousActivePrimaryUser; } }
	public static int ControllerCount { get { return ReInput.controllers.joystickCount; } }

	// Device-wide values, read from their file on first use and written with every save.
	public static UserData SettingsData
	{
		get
		{
			if (Instance._settingsData == null)
			{
				Instance._settingsData = readFile(settingsPath);
			}
			return Instance._settingsData;
		}
	}

	/// <summary>
	/// Reads the user's file (a new user when there is none) and signs the user in. The primary
	/// user is set before the callbacks run.
	/// </summary>
	public static void LoadUserData(int userId = 0)
	{
		UserDataManager mgr = Instance;
		mgr._users[userId] = readFile(userPath(userId));

		bool added = !mgr._activeUserIds.Contains(userId);
		if (added)
		{
			mgr._activeUserIds.Add(userId);
		}
		if (mgr._primaryUserId == -1)
		{
			SetPrimaryUserId(userId);
		}
		if (added && mgr.usersChangedCallback != null)
		{
			mgr.usersChangedCallback();
		}
		if (mgr.OnUserDataLoadedCallback != null)
		{
			mgr.OnUserDataLoadedCallback(userId);
		}
	}

	/// <summary>
	/// Writes the given users' files (every signed-in user when none is given) and the settings.
	/// </summary>
	public static void SaveUserData(params int[] userIds)
	{
		UserDataManager mgr = Instance;
		IEnumerable<int> ids = userIds.Length == 0? mgr._activeUserIds : userIds;

		Directory.CreateDirectory(Application.persistentDataPath);
		foreach (int userId in ids)
		{
			UserData user = GetUser(userId);
			if (user != null)
			{
				writeFile(userPath(userId), user);
			}
		}
		if (mgr._settingsData != null)
		{
			writeFile(settingsPath, mgr._settingsData);
		}
		// the save indicator shows while the menu system runs
		if (UI_MenuSystem.instance != null)
		{
			UI_MenuSystem.SaveIndicator.ShowSaveIndicator();
		}
	}

	public static List<int> GetActiveUserIds()
	{
		return new List<int>(Instance._activeUserIds);
	}

	public static UserData GetUser(int userId)
	{
		UserData user;
		return Instance._users.TryGetValue(userId, out user)? user : null;
	}

	// Empty for a user who is not signed in.
	public static string GetUserDisplayName(int userId)
	{
		return GetUser(userId) == null? string.Empty : "Player " + (userId + 1);
	}

	public static void SetPrimaryUserId(int userId)
	{
		UserDataManager mgr = Instance;
		if (mgr._primaryUserId == userId)
		{
			return;
		}

		mgr._primaryUserId = userId;
		if (GetUser(userId) != null)
		{
			mgr._previousActivePrimaryUser = userId;
		}
		if (mgr.primaryUserChangedCallback != null)
		{
			mgr.primaryUserChangedCallback();
		}
	}

	public static int GetInt(int userId, string key, int defaultValue)
	{
		return GetUser(userId).GetInt(key, defaultValue);
	}

	public static void SetInt(int userId, string key, int value, ValueSetMode mode)
	{
		UserData user = GetUser(userId);
		switch (mode)
		{
			case ValueSetMode.Minimum:
				value = Math.Min(user.GetInt(key, value), value);
				break;
			case ValueSetMode.Maximum:
				value = Math.Max(user.GetInt(key, value), value);
				break;
		}
		user.SetInt(key, value);
	}

	public static string GetString(int userId, string key, string defaultValue)
	{
		return GetUser(userId).GetString(key, defaultValue);
	}

	public static void SetString(int userId, string key, string value)
	{
		GetUser(userId).SetString(key, value);
	}

	static string userPath(int userId)
	{
		return Path.Combine(Application.persistentDataPath, "user" + userId + ".json");
	}

	static string settingsPath { get { return Path.Combine(Application.persistentDataPath, "settings.json"); } }

	static UserData readFile(string path)
	{
		return File.Exists(path)? JsonSerializer.Deserialize<UserData>(File.ReadAllText(path), _jsonOptions) : new UserData();
	}

	static void writeFile(string path, UserData data)
	{
		File.WriteAllText(path, JsonSerializer.Serialize(data, _jsonOptions));
	}
}
