using UnityEngine;

/// <summary>
/// One room: the level it plays, its lights and robots. Its layout, hazards and goals are level
/// content that is not here, so a room is a blank placeholder. The menu's UI room is one too.
/// </summary>
public class GE_DeathRoom : MGBaseObject
{
	public DLevel level;
	public bool isUIRoom;

	// Inspector values of a room prefab.
	public bool includeInBuild = true;
	public string roomTag = string.Empty;

	// Where the room's camera sits and looks, relative to the room (plain room defaults).
	public float camX = 0f;
	public float camY = 14f;
	public float camZ = -14f;
	public float camLookX = 0f;
	public float camLookY = 0f;
	public float camLookZ = 0f;

	// Where each colour's robot starts, relative to the room (red, blue, yellow, green).
	public Vector3[] startPoints = new Vector3[] { new Vector3(-3f, 0f, -3f), new Vector3(3f, 0f, -3f), new Vector3(-3f, 0f, 3f), new Vector3(3f, 0f, 3f) };

	public void setupRoom(bool inIsUIRoom)
	{
		isUIRoom = inIsUIRoom;
		QualityCheckLights();
	}

	/// <summary>
	/// The menu shows the room's robots as display pieces: they take no input.
	/// </summary>
	public void setMenuMode()
	{
		foreach (GE_PlayerBase player in GetComponentsInChildren<GE_PlayerBase>(true))
		{
			player.isInUI = true;
			player.setDecalMode();
		}
	}

	public void TogglePlayers(bool visible)
	{
		foreach (GE_PlayerBase player in GetComponentsInChildren<GE_PlayerBase>(true))
		{
			player.gameObject.SetActive(visible);
		}
	}

	/// <summary>
	/// Quality 0 turns the room's lights off; any other quality turns them back on.
	/// </summary>
	public void QualityCheckLights()
	{
		bool lightsOn = QualitySettings.GetQualityLevel() != 0;
		foreach (Light roomLight in GetComponentsInChildren<Light>(true))
		{
			roomLight.enabled = lightsOn;
		}
	}

	public Vector3 getStartPosition(INTERACTION_COLOR inColor)
	{
		return transform.position + startPoints[(int)inColor];
	}
}
