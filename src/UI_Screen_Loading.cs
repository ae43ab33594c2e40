/*
 * Shows a full-screen white backdrop and, after a two-second countdown driven from Update, opens
 * the main menu.
 */
using UnityEngine;

public class UI_Screen_Loading : UI_Screen_DeathSquared_Base
{
    private MGBaseObject _calvavexLogo;

    private float timeToExit = 2f;

    public UI_Screen_Loading()
    {
    }

    public override void init()
    {
        screenName = "LOADING...";
        base.init();
    }

    protected override void createScreenArrangement()
    {
        base.createScreenArrangement();
        MGUIObject background = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        background.s = 10000f;
        background.z = 100f;
        background.setColor(Color.white);
    }

    public override void Update()
    {
        base.Update();
        if (timeToExit > 0f)
        {
            timeToExit -= MGTime.deltaTime;
            if (timeToExit <= 0f)
            {
                // Clamping to 0 keeps the outer check false afterwards, so the main menu is opened
                // only once.
                timeToExit = 0f;
                UI_MenuSystem.instance.openUIScreen<UI_Screen_MainMenu>();
            }
        }
    }
}
