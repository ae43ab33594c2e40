/*
 * Shows a looping loader sprite and localized saving text in the bottom-right corner for two
 * seconds after each call to ShowSaveIndicator. Initialise builds both and hides them, and Update
 * hides them again once the time has run out.
 */
using UnityEngine;

public class UIO_SaveIndicator : MGObjectContainer
{
    const float indicatorShowTime = 2.0f;

	public MGBaseObject widget;
    public MGTextField text;

    public bool isActive;

    float lastActiveTime;

	public void Initialise()
	{
		widget = createSprite(DSAssets.UIPrefabs.Loader);
        widget.GetComponent<MGSpriteComponent>().framerate = 0.5f;
        widget.GetComponent<MGSpriteComponent>().loopAnimation = true;
		widget.s = 0.25f;
		widget.transform.SetParent(transform);

        text = createText(UnitySheetsData.Copy.txt_ui_saving.GetCopy(),
            DSAssets.FS_H5, MGTextField.hAlign.right, MGTextField.vAlign.center, DSColors.UILightGrey, DTranslation.GetMediumFont());
        text.x = MGUIScreenBase.rightBorder - MGUIScreenBase.GetScaled (50);
        text.y = MGUIScreenBase.bottomBorder + text.rendererHeight + 50;
        text.transform.SetParent(transform);

		// This first offset only matters while hidden; ShowSaveIndicator repositions the widget
		// each time.
		widget.x = text.x - text.containerWidth - MGUIScreenBase.GetScaled(20);
		widget.y = text.y;

        widget.gameObject.SetActive(false);
        text.gameObject.SetActive(false);
	}

    public void ShowSaveIndicator()
    {
        // Font and text are re-read on every show so a language change takes effect, which is why
        // the widget's offset is then recomputed from the current text width.
        text.setFont(DTranslation.GetMediumFont());
        text.setString(UnitySheetsData.Copy.txt_ui_saving.GetCopy());

        widget.gameObject.SetActive(true);
        widget.x = text.x - (text.containerWidth * 14.5f) - MGUIScreenBase.GetScaled(50);
        widget.y = text.y;
        text.gameObject.SetActive(true);

        // Uses Time.time; each call restarts the two-second window, so repeated saves keep the
        // indicator visible.
        lastActiveTime = Time.time;
        isActive = true;
    }

    public override void Update()
    {
        base.Update();

        if (isActive)
        {
            if(Time.time - lastActiveTime >= indicatorShowTime) 
            {
                widget.gameObject.SetActive(false);
                text.gameObject.SetActive(false);
                isActive = false;
            }
        }
    }
}
