using UnityEngine;

/// <summary>
/// The camera of a room: placed at the room plus its offset, looking at the room plus its look
/// offset, and following the room's robots by moveMultiplier (0 keeps it still).
/// </summary>
public class GE_RoomCamera : MGBaseObject
{
	public GE_DeathRoom parentRoom;
	public float moveMultiplier = 0.25f;

	Vector3 _offset;
	Vector3 _lookOffset;

	public void setOffsets(Vector3 inOffset, Vector3 inLookOffset)
	{
		_offset = inOffset;
		_lookOffset = inLookOffset;
		Vector3 roomPos = parentRoom != null ? parentRoom.transform.position : Vector3.zero;
		transform.position = roomPos + _offset;

		Vector3 dir = (roomPos + _lookOffset) - transform.position;
		float pitch = Mathf.Atan2(-dir.y, Mathf.Sqrt(dir.x * dir.x + dir.z * dir.z)) * Mathf.Rad2Deg;
		float yaw = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
		transform.eulerAngles = new Vector3(pitch, yaw, 0f);
	}

	public override void Update()
	{
		base.Update();

		if (parentRoom == null || moveMultiplier == 0f)
		{
			return;
		}

		// Follows the robots' centre, scaled by moveMultiplier, around the placed position.
		GE_PlayerBase[] players = parentRoom.GetComponentsInChildren<GE_PlayerBase>();
		if (players.Length == 0)
		{
			return;
		}
		Vector3 centre = Vector3.zero;
		foreach (GE_PlayerBase player in players)
		{
			centre += player.transform.position - parentRoom.transform.position;
		}
		centre = centre * (1f / players.Length);
		transform.position = parentRoom.transform.position + _offset + centre * moveMultiplier;
	}
}
