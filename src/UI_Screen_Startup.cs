/*
 * A startup splash: after half a second a logo fades in. Once more than three seconds have passed
 * and assets are initialised, the mode select screen opens, and it opens only once.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Rewired;
using gs.api;

public class UI_Screen_Startup : UI_Screen_DeathSquared_Base
{
	MGUIObject logo;

	float timer;
	bool openedScreen;

	public override void init()
	{
		base.init();
		this.playForwardSound = false;
	}

	protected override void createScreenArrangement()
    {
		base.createScreenArrangement();
		MGSoundManager.instance.setMusic("ds_musicMenu", true);
		openedScreen = false;
		UI_MenuSystem.ButtonPrompts.HideButtonPrompts();
		_screenTitleBar.gameObject.SetActive(false);
		UI_MenuSystem.instance.ToggleUIPlayersVisible(false);

		logo = createSprite("gCALVAVEX_Logo");
		logo.setColor(new Color(1f, 1f, 1f, 0f));

	}
    /// <summary>
    /// Always returns false after the base handles the release.
    /// </summary>
    public override bool handleUp(int tID, Vector3 tPosition)
    {
        base.handleUp(tID, tPosition);
        return false;
    }
	/// <summary>
	/// The caller's user ID is replaced with -1.
	/// </summary>
	protected override void handleX(int userId =-1)
	{
		base.handleX(-1);
		
	}
	public override void Update()
	{

		if(timer > 0.5f)
		{
			if(logo.currentColor.a < 1f)
			{
				// Alpha rises by each frame's delta time, so the fade lasts about one second.
				Color newCol = new Color(1f, 1f, 1f, logo.currentColor.a + Time.deltaTime );
				logo.setColor(newCol);
			}
		}
		base.Update();

		timer += MGTime.deltaTime;
		if(!openedScreen && timer > 3f && DSAssets.isInitialised)
		{
			// Set first, so the screen opens only once even though Update keeps running.
			openedScreen = true;
			UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect>(string.Empty);
		}
	}
}
