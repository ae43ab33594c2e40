using UnityEngine;

/// <summary>
/// Early declaration: only the members GE_Settings reads. The game engine (an MGCoreSystem)
/// replaces it.
/// </summary>
public class GE_Engine : MonoBehaviour
{
	static GE_Engine _instance;
	public static GE_Engine instance { get { return _instance; } }

	// The playlist being played ("twoP", "fourP" or a vault list).
	public static string CurrentLevelList = string.Empty;

	public GAMETYPE currentGameType;

	// Early declaration (issue 7): what AudioTrigger reads.
	public GE_DeathRoom currentRoom;
	public GE_ENGINESTATE CurrentState;

	void Awake()
	{
		_instance = this;
	}
}
