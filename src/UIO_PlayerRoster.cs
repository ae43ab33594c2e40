/*
 * Keeps a singleton panel of four player slots near the top-right and maps the controller count
 * and active users onto the state of each slot. Awake builds the slots once. RefreshRoster
 * restates every slot and right-aligns the ones in use, and ToggleRosterVisible shows or hides the
 * panel and refreshes it on show.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIO_PlayerRoster : MGObjectContainer
{
	static UIO_PlayerRoster instance;
	public List<UIO_PlayerRosterItem> items;

	MGBaseObject container;

	int currentGameMode;

	public static UIO_PlayerRoster Instance { get {return instance;} }

	void Awake()
	{
		instance = this;

		Initialise();
	}

	public void Initialise()
	{
		items = new List<UIO_PlayerRosterItem>();
		container = UI_MenuSystem.instance.createObj<MGBaseObject>("Items");
		container.transform.SetParent(transform);

		float itemY = 0;
		// All four slots share ly 0; they are spread horizontally later in RefreshRoster.
		for(int i = 0; i < 4; i++)
		{
			UIO_PlayerRosterItem item = UI_MenuSystem.instance.createObj<UIO_PlayerRosterItem>("Roster Item " + i);
			item.Initialise(i);
			item.transform.SetParent(container.transform);
			item.LPZ();
			item.ly = itemY;

			items.Add(item);
		}

		container.lx = MGUIScreenBase.rightBorder;
		container.ly = MGUIScreenBase.topBorder - 100;
		container.lz = -500f;

		RefreshRoster();
	}

	/// <summary>
	/// Passing -1 keeps the stored mode, but only Joined slots use it; Connected and Disconnected
	/// slots receive the raw argument.
	/// </summary>
	public void RefreshRoster(int gameMode = -1)
	{
		List<int> individualIds = UserDataManager.GetActiveUserIds();
		int controllerCount = UserDataManager.ControllerCount;

		if(gameMode != -1)
		{
			currentGameMode = gameMode;
		}

		// Set all roster item states
		int joinedCount = 0;
		// The first slots take the active user ids, the rest up to the controller count read as
		// Connected, and the others are Disconnected; with 3 controllers and 1 user, the states
		// are Joined, Connected, Connected, Disconnected.
		for(int i = 0; i < items.Count; i++)
		{
			if(i >= controllerCount)
			{
				items[i].SetState(RosterItemState.Disconnected, gameMode);
				continue;
			}
			else if(i >= individualIds.Count)
			{
				items[i].SetState(RosterItemState.Connected, gameMode);
				joinedCount++;
			}
			else
			{
				items[i].SetUser(individualIds[i]);
				items[i].SetState(RosterItemState.Joined, currentGameMode);
				joinedCount++;
			}
		}

		// Reposition roster items depending on how many are connected
		float itemX = 1400;
		// Capped at 3 so the index stays within the four slots; the loop places joinedCount+1
		// slots from x 1400 leftward in steps of 400, so a count of 2 gives x 1400, 1000 and 600,
		// each minus the slot's half width.
		joinedCount = Mathf.Min(joinedCount, 3);
		for(int i = joinedCount; i >= 0; i--)
		{
			items[i].x = itemX - items[i].bgSprite.w2;

			itemX -= 400;
		}
	}

	public void SetItemState(int index, RosterItemState state)
	{
		items[index].SetState(state,0);
	}

	public void SetItemUserId(int index, int userId)
	{
		items[index].SetUser(userId);
	}

	public void ToggleRosterVisible(bool visible, int gameMode = 0)
	{
		// Hiding only deactivates the container, so the slots keep their state until the next
		// refresh.
		container.gameObject.SetActive(visible);

		if(visible)
		{
			RefreshRoster(gameMode);
		}
	}

	public override void destruct()
	{
		UnityEngine.Debug.Log("ROSTER DESTRUCT");
		base.destruct();
	}
}
