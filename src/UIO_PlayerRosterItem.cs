/*
 * Draws one roster slot: a background square, a player label with underline, four small colour
 * blocks in a 2×2 grid, a join button prompt and a crown for the primary user. Initialise creates
 * every child once and has to run before SetState. SetState chooses which children are visible for
 * the slot's state and then recolours the blocks through SetupPlayerColours. SetUser only stores
 * the id, which takes effect on the next Joined state when the display name and crown are read.
 */
using UnityEngine;

public class UIO_PlayerRosterItem : MGObjectContainer
{
	public RosterItemState state;
	public int index;
	Color color;
	public int userId;
	public MGUIObject bgSprite;
	public MGUIObject[] colourSprites;
	MGUIObject underlineSprite;
	MGTextField playerLabel;
	MGTextField joinLabel;
	MGBaseObject joinButton;
	MGTextField nameTitleText;
	MGBaseObject leaderSprite;

	public void Initialise(int _index)
	{
		index = _index;

		bgSprite = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		bgSprite.setColor(color);
		bgSprite.transform.SetParent(transform);
		bgSprite.sx = 500;
		bgSprite.sy = 75;

		playerLabel = createText("PLAYER " + index, 
            DSAssets.FS_H6, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.FontLink.BlenderMedium);
		playerLabel.transform.SetParent(transform);
		playerLabel.LPZ();
		// Puts the label's left edge 25 units inside the left edge of the 500-wide background.
		playerLabel.lx = -(bgSprite.w2) + 25;
		playerLabel.ly = 10;

		underlineSprite = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		underlineSprite.name = "underline";
		underlineSprite.setColor(DSColors.UILightGrey);
		underlineSprite.transform.SetParent(transform);
		underlineSprite.LPZ();
		underlineSprite.lx = -200;
		underlineSprite.ly = -15;
		underlineSprite.lz = -1;
		underlineSprite.sy = 7.5f;
		underlineSprite.sx = 50;

		colourSprites = new MGUIObject[4];

		for(int i = 0; i < 4; i++)
		{
			colourSprites[i] = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
			colourSprites[i].name = "colour block " + i;
			colourSprites[i].transform.SetParent(transform);
			colourSprites[i].s = 20;

			// Blocks 0 and 3 sit two block widths left of the label, 1 and 2 one width; 0 and 1
			// form the upper row, 2 and 3 the lower, so the default grid reads red and blue on
			// top, green and yellow below.
			switch(i)
			{
				case 0:
					colourSprites[i].setColor(DSColors.Red);
					colourSprites[i].lx = playerLabel.lx - colourSprites[i].w * 2;
					colourSprites[i].ly = colourSprites[i].sy / 2;
				break;
				case 1:
					colourSprites[i].setColor(DSColors.Blue);
					colourSprites[i].lx = playerLabel.lx - colourSprites[i].w;
					colourSprites[i].ly = colourSprites[i].sy / 2;
				break;
				case 2:
					colourSprites[i].setColor(DSColors.Yellow);
					colourSprites[i].lx = playerLabel.lx - colourSprites[i].w;
					colourSprites[i].ly = -colourSprites[i].sy / 2;
				break;
				case 3:
					colourSprites[i].setColor(DSColors.Green);
					colourSprites[i].lx = playerLabel.lx - colourSprites[i].w * 2;
					colourSprites[i].ly = -colourSprites[i].sy / 2;
				break;
			}
		}

		// The join prompt always uses the same controller A button sprite at half scale, just left
		// of the label.
		string joinSprite = DSAssets.UIPrefabs.gControllerButtonXboxA;
		joinButton = createSprite(joinSprite);
		joinButton.transform.SetParent(transform);
		joinButton.s = 0.5f;
		joinButton.LPZ();
		joinButton.lx = playerLabel.lx - joinButton.w;

		joinLabel = createText("JOIN", DSAssets.FS_H6, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.FontLink.BlenderMedium);
		joinLabel.transform.SetParent(transform);
		joinLabel.LPZ();
		// Same spot as the player label; SetState shows only one of the two at a time.
		joinLabel.lx = -(bgSprite.w2) + 25;
		joinLabel.ly = 10;

		leaderSprite = createSprite(DSAssets.UIPrefabs.gCrownIcon);
		leaderSprite.transform.SetParent(transform);
		leaderSprite.s = 0.68f;
		leaderSprite.LPZ();
		// The crown sits just left of block 0, the leftmost block.
		leaderSprite.lx = colourSprites[0].lx - colourSprites[0].w2 - leaderSprite.w2;

		bgSprite.gameObject.SetActive(false);
	}

	public void SetState(RosterItemState _state, int gameMode = 0)
	{
		state = _state;

		if(state == RosterItemState.Disconnected)
		{
			underlineSprite.gameObject.SetActive(false);
			playerLabel.gameObject.SetActive(false);
			joinButton.gameObject.SetActive(false);
			joinLabel.gameObject.SetActive(false);
			leaderSprite.gameObject.SetActive(false);
		}
		else if(state == RosterItemState.Connected || state == RosterItemState.SignedIn)
		{
			underlineSprite.gameObject.SetActive(true);
			playerLabel.gameObject.SetActive(false);
			joinLabel.gameObject.SetActive(true);
			leaderSprite.gameObject.SetActive(false);

			joinButton.gameObject.SetActive(true);
			joinLabel.setString("JOIN");
		}
		else if(state == RosterItemState.Joined)
		{
			string userName = UserDataManager.GetUserDisplayName(userId);

			// An empty display name is shown as DISCONNECTED instead of a blank label.
			if(userName == string.Empty)
			{
				userName = "DISCONNECTED";
			}

			underlineSprite.gameObject.SetActive(true);
			playerLabel.gameObject.SetActive(true);
			joinLabel.gameObject.SetActive(false);
			// The crown only shows when this slot's user is the primary user.
			leaderSprite.gameObject.SetActive(userId == UserDataManager.primaryUserId);

			joinButton.gameObject.SetActive(false);
			playerLabel.setString(userName);
		}

		// Runs after visibility is set because it depends on the new state, and it hides the
		// blocks for every state except Joined.
		SetupPlayerColours(gameMode);
	}

	public void SetupPlayerColours(int gameMode = 0)
	{
		if(state == RosterItemState.Disconnected || state == RosterItemState.Connected || state == RosterItemState.SignedIn)
		{
			foreach(MGUIObject obj in colourSprites)
				obj.gameObject.SetActive(false);

			return;
		}

		// The number of active users, not the slot index, picks the colour scheme below.
		int playerCount = UserDataManager.GetActiveUserIds().Count;

		switch (gameMode)
		{
			case (int)GAMEMODE_ID.DUAL:
				bgSprite.gameObject.SetActive(false);
				foreach(MGUIObject obj in colourSprites)
					obj.gameObject.SetActive(true);

				// With one player, slot 0 gets red on the top row and blue below; other slots keep
				// whatever colours they had.
				if(playerCount == 1)
				{
					if(index == 0)
					{
						colourSprites[0].setColor(DSColors.Red);
						colourSprites[1].setColor(DSColors.Red);
						colourSprites[2].setColor(DSColors.Blue);
						colourSprites[3].setColor(DSColors.Blue);
					}
				}
				else if(playerCount == 2)
				{
					if(index == 0)
					{
						foreach(MGUIObject obj in colourSprites)
							obj.setColor(DSColors.Red);
					}
					else if(index == 1)
					{
						foreach(MGUIObject obj in colourSprites)
							obj.setColor(DSColors.Blue);
					}
				}
				else
				{
					if(index == 0)
					{
						foreach(MGUIObject obj in colourSprites)
							obj.setColor(DSColors.Red);
					}
					else if(index == 1)
					{
						foreach(MGUIObject obj in colourSprites)
							obj.setColor(DSColors.Blue);
					}
					else 
					{
						foreach(MGUIObject obj in colourSprites)
							obj.setColor(DSColors.UIDarkGrey);
					}
				}
			break;
			case (int)GAMEMODE_ID.CO_OP:
				bgSprite.gameObject.SetActive(false);
				foreach(MGUIObject obj in colourSprites)
					obj.gameObject.SetActive(true);

				// Co-op splits the four colours among players: 1 player gets all four; 2 players
				// get red/blue and yellow/green; 3 players get red/blue, green and yellow; 4
				// players get one solid colour each.
				if(playerCount == 1 && index == 0)
				{
					colourSprites[0].setColor(DSColors.Red);
					colourSprites[1].setColor(DSColors.Blue);
					colourSprites[2].setColor(DSColors.Yellow);
					colourSprites[3].setColor(DSColors.Green);
				}
				else if(playerCount == 2)
				{
					if(index == 0)
					{
						colourSprites[0].setColor(DSColors.Red);
						colourSprites[1].setColor(DSColors.Red);
						colourSprites[2].setColor(DSColors.Blue);
						colourSprites[3].setColor(DSColors.Blue);
					}
					else if(index == 1)
					{
						colourSprites[0].setColor(DSColors.Yellow);
						colourSprites[1].setColor(DSColors.Yellow);
						colourSprites[2].setColor(DSColors.Green);
						colourSprites[3].setColor(DSColors.Green);
					}
				}
				else if(playerCount > 2)
				{
					if(index == 0)
					{
						colourSprites[0].setColor(DSColors.Red);
						colourSprites[1].setColor(DSColors.Red);
						if(playerCount == 3)
						{
							colourSprites[2].setColor(DSColors.Blue);
							colourSprites[3].setColor(DSColors.Blue);
						}
						else
						{
							colourSprites[2].setColor(DSColors.Red);
							colourSprites[3].setColor(DSColors.Red);
						}
					}
					else if(index == 1)
					{
						if(playerCount == 3)
						{
							colourSprites[0].setColor(DSColors.Green);
							colourSprites[1].setColor(DSColors.Green);
							colourSprites[2].setColor(DSColors.Green);
							colourSprites[3].setColor(DSColors.Green);
						}
						else
						{
							colourSprites[0].setColor(DSColors.Blue);
							colourSprites[1].setColor(DSColors.Blue);
							colourSprites[2].setColor(DSColors.Blue);
							colourSprites[3].setColor(DSColors.Blue);
						}
					}
					else if(index == 2)
					{
						colourSprites[0].setColor(DSColors.Yellow);
						colourSprites[1].setColor(DSColors.Yellow);
						colourSprites[2].setColor(DSColors.Yellow);
						colourSprites[3].setColor(DSColors.Yellow);
					}
					else if(index == 3)
					{
						colourSprites[0].setColor(DSColors.Green);
						colourSprites[1].setColor(DSColors.Green);
						colourSprites[2].setColor(DSColors.Green);
						colourSprites[3].setColor(DSColors.Green);
					}
				}
			break;
			default:
				// Any other mode shows all four blocks in light grey and leaves the background as
				// it was.
				for(int i = 0; i < colourSprites.Length; i++)
				{
					colourSprites[i].gameObject.SetActive(true);
					colourSprites[i].setColor(DSColors.UILightGrey);
				}
			break;
		}
	}

	public void SetUser(int _userId)
	{
		userId = _userId;
	}
}
