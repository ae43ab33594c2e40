using UnityEngine;

/// <summary>
/// Early declaration: only the members GE_Settings reads. The game engine replaces it.
/// </summary>
public class GE_Engine : MGCoreSystem
{
	static GE_Engine _instance;
	public static GE_Engine instance { get { return _instance; } }

	// The playlist being played ("twoP", "fourP" or a vault list).
	public static string CurrentLevelList = string.Empty;

	public GAMETYPE currentGameType;

	void Awake()
	{
		_instance = this;
	}
}
