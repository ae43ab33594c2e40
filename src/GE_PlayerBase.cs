using UnityEngine;
using Rewired;

/// <summary>
/// A robot of one colour: driven by its controller's Move axes in a room, or shown in the UI (menu
/// room, pause screen) where its decal and hat are chosen.
/// </summary>
public class GE_PlayerBase : MGBaseObject
{
	public INTERACTION_COLOR interactionColor;
	public bool isInUI;
	// World units per second at full stick.
	public float moveSpeed = 4f;
	// Where the hat sits; the robot itself when the prefab names none.
	public Transform hatPoint;

	Player _controller;
	bool _decalMode;
	Vector3 _startPosition;
	Transform _hat;

	/// <summary>
	/// Shown for choosing its decal and hat: it takes no movement.
	/// </summary>
	public void setDecalMode()
	{
		_decalMode = true;
	}

	/// <summary>
	/// Each colour has its own pad while there are enough; the others share the first player.
	/// </summary>
	public void setupController(int inControllerCount)
	{
		int playerId = (int)interactionColor < inControllerCount ? (int)interactionColor : 0;
		_controller = ReInput.players.GetPlayer(playerId);
	}

	/// <summary>
	/// Puts on the saved decal and hat (the colour must be set first).
	/// </summary>
	public override void secondaryInit()
	{
		base.secondaryInit();
		applyDecal();
		applyHat();
	}

	public void cycleDecal(int inDirection)
	{
		// Choices run from -1 (none) to the last decal the player has; they wrap both ways.
		int count = Mathf.Max(DSAssets.instance.botDecalsLink.Count(UserDataManager.primaryUserId, interactionColor), 0);
		int choice = GE_Settings.getDecalChoice(interactionColor) + inDirection;
		if (choice >= count)
		{
			choice = -1;
		}
		else if (choice < -1)
		{
			choice = count - 1;
		}
		GE_Settings.setDecalChoice(interactionColor, choice);
		applyDecal();
	}

	public void CycleHats()
	{
		// -1 is no hat; after the last hat comes none again.
		int hat = getHatChoice() + 1;
		if (hat >= DSAssets.HatLink.hatCount)
		{
			hat = -1;
		}
		UserDataManager.PrimaryUser.SetInt("hatChoice_" + interactionColor, hat);
		applyHat();
	}

	public int getHatChoice()
	{
		return UserDataManager.PrimaryUser == null ? -1 : UserDataManager.PrimaryUser.GetInt("hatChoice_" + interactionColor, -1);
	}

	void applyDecal()
	{
		MeshRenderer body = GetComponentInChildren<MeshRenderer>();
		if (body != null && body.material != null)
		{
			body.material.SetTexture("_DecalTex", DSAssets.instance.botDecalsLink.GetDecal(GE_Settings.getDecalChoice(interactionColor), interactionColor));
		}
	}

	void applyHat()
	{
		if (_hat != null)
		{
			Destroy(_hat.gameObject);
			_hat = null;
		}
		int index = getHatChoice();
		Transform hatPrefab = DSAssets.HatLink.GetHat(index);
		if (hatPrefab == null)
		{
			return;
		}
		_hat = Instantiate(hatPrefab);
		_hat.SetParent(hatPoint != null ? hatPoint : transform);
		_hat.localRotation = Quaternion.identity;
		_hat.localPosition = Vector3.zero;
		_hat.localScale = Vector3.one;
		MeshRenderer hatRenderer = _hat.GetComponent<MeshRenderer>();
		if (hatRenderer != null && hatRenderer.material != null)
		{
			hatRenderer.material.SetTexture("_MainTex", DSAssets.HatLink.GetHatTexture(index, interactionColor));
		}
	}

	public Transform hat { get { return _hat; } }

	/// <summary>
	/// Where a room's robot starts and restarts.
	/// </summary>
	public void setStartPosition(Vector3 inPosition)
	{
		_startPosition = inPosition;
		transform.position = inPosition;
	}

	public void restart()
	{
		transform.position = _startPosition;
	}

	/// <summary>
	/// Moves on the floor by the controller's Move axes (and its virtual stick) for inDeltaTime seconds.
	/// </summary>
	public void handleMove(float inDeltaTime)
	{
		if (_decalMode || isInUI || _controller == null)
		{
			return;
		}
		Vector3 move = new Vector3(_controller.GetAxis("Move Horizontal"), 0f, _controller.GetAxis("Move Vertical"));
		// On a touch screen the red and blue robots also follow their virtual sticks (joystick 0 red, 1 blue).
		if (mobileGameplayUI.Instance != null && interactionColor <= INTERACTION_COLOR.blue)
		{
			Vector2 stick = mobileGameplayUI.Instance.GetJoystickVector((int)interactionColor);
			move += new Vector3(stick.x, 0f, stick.y);
		}
		transform.position = transform.position + move * (moveSpeed * inDeltaTime);
	}
}
