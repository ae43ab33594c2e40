/*
 * Builds one row of a level-select list showing the level number, title, best time and per-colour
 * death counts, with a translucent stripe behind unlocked rows that have a recorded time.
 * setLevelData creates every child object and fills them from saved settings for the primary user.
 * It then blanks the stats when no time is stored, or greys the row, swaps in the locked label and
 * draws a bar when the level is locked. Colour, width and height all defer to the title field, so
 * collider sizing relies on setLevelData having created it.
 */
using UnityEngine;

public class UIO_LevelSelectButton : MGUIObject
{
	public DLevel level;
	MGTextField _titleField;
	MGTextField _levelNumberField;
	MGTextField _timeField;
	MGTextField _deathsField;
	MGTextField _deathsField2;
	MGTextField _deathsField3;
	MGTextField _deathsField4;
	public int   levelIndex = 0;
    MGUIObject _stripeObj;

    MGUIObject _lockedBar;

    float leftPadding = 300;

	/// <summary>
	/// Destroys the current locked bar, if there is one, so that addLockedBar does not stack a
	/// second bar on the row.
	/// </summary>
	public void removeLockedBar()
	{
		if(_lockedBar != null)
		{
			_lockedBar.destruct();
		}
	}

	/// <summary>
	/// Replaces any earlier bar with a light grey square 4000 wide and 10 high at the height of the
	/// red deaths field, so it runs across the row; it reads _deathsField.y, so it must be called
	/// after that field exists, as setLevelData does.
	/// </summary>
	public void addLockedBar(int index = 0)
	{
		removeLockedBar();

		_lockedBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		_lockedBar.setColor(DSColors.UILightGrey);

		_lockedBar.sx = 4000;
		_lockedBar.sy = 10;
		_lockedBar.sz = 1;

		_lockedBar.lx  = 0;
		_lockedBar.y = _deathsField.y;
		_lockedBar.lz = -5f;
    }

	public void setLevelData(int index, string number, string inTitle, DLevel inLevel, GAMETYPE levelPlayerType, bool unlocked)
    {
        // Stored time in seconds for this level and the primary user; a value of 0 is treated
        // below as no record and blanks the stats.
        int time = GE_Settings.getLevelTime(inLevel.prefabName, UserDataManager.primaryUserId);

        // The stripe only appears when both conditions hold, so rows that are locked or have no
        // recorded time get no backing; its alpha is the light grey's alpha minus 0.25.
        if (time > 0 && unlocked)
        {
            _stripeObj = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);

            _stripeObj.sx = 4000;
            _stripeObj.sy = 230;

            MGMeshUtil.setMeshColor(_stripeObj, DSColors.UILightGrey - new Color(0f, 0f, 0f, 0.25f));

            _stripeObj.z = 290f;
        }

        float screenWidth = MGUIScreenBase.screenWidth;

        _levelNumberField = createText(number,
			DSAssets.FS_H0, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.instance.fontLink.BlenderHeavy);

        _levelNumberField.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(screenWidth * .05f);

        // Groups the time and death fields under one parent so a single offset animation slides
        // them together.
        MGUIObject levelInfoAlpha = createObj<MGUIObject>("_stripeObj");
        levelInfoAlpha.LPZ();

        if (unlocked)
        {
            // Unlocked titles use the fixed heavy font family's medium weight; locked titles use
            // the translation font because the text is replaced by localized copy further down.
            _titleField = createText(inTitle.ToUpper(),
                DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.instance.fontLink.BlenderMedium, 37.5f);
        }
        else
        {
            _titleField = createText(inTitle.ToUpper(),
                DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DTranslation.GetMediumFont(), 37.5f);
        }

        _titleField.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(MGUIScreenBase.screenWidth * .15f);

		_titleField.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.LS_LevelTitleOffset, 0, 0), DSAssets.DSAnimationValues.LS_FieldDuration, 0, DSAssets.DSCurves.easeOutLong);

        _timeField = levelInfoAlpha.createText(MGTools.buildFullTimeCodeFromSeconds(time),
            DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.instance.fontLink.BlenderMedium);

        _timeField.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(MGUIScreenBase.screenWidth * .4f);

        // Format "00" pads to two digits, so 7 deaths shows as "07", while 123 stays "123".
        _deathsField = levelInfoAlpha.createText(GE_Settings.getNumDeaths(inLevel.prefabName, INTERACTION_COLOR.red, UserDataManager.primaryUserId).ToString("00"),
            DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.Red, DSAssets.instance.fontLink.BlenderMedium);

        _deathsField.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(screenWidth * .5f);

        _deathsField2 = levelInfoAlpha.createText(GE_Settings.getNumDeaths(inLevel.prefabName, INTERACTION_COLOR.blue, UserDataManager.primaryUserId).ToString("00"),
            DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.Blue, DSAssets.instance.fontLink.BlenderMedium);

        _deathsField2.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(screenWidth * .6f);

        // The yellow and green fields start empty and are placed by scaled local x (1300 and 1400)
        // instead of screen fractions; nothing in this method writes text to them.
        _deathsField3 = levelInfoAlpha.createText(string.Empty,
            DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.Yellow, DSAssets.instance.fontLink.BlenderMedium);

        _deathsField3.lx = MGUIScreenBase.GetScaled(1300);

        _deathsField4 = levelInfoAlpha.createText(string.Empty,
            DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.Green, DSAssets.instance.fontLink.BlenderMedium);

        _deathsField4.lx = MGUIScreenBase.GetScaled(1400);

        levelInfoAlpha.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0, 0), DSAssets.DSAnimationValues.LS_FieldDuration, 0, DSAssets.DSCurves.easeOutLong);

        // No recorded time blanks every stat field, but the title stays readable.
        if (time == 0)
        {
            _timeField.setString(string.Empty);
            _deathsField.setString(string.Empty);
            _deathsField2.setString(string.Empty);
            _deathsField3.setString(string.Empty);
            _deathsField4.setString(string.Empty);
        }

        // Runs after the time check, so a locked level ends up blank and grey whatever time is
        // stored, and its title becomes the localized locked text.
        if (!unlocked)
        {
            _titleField.setColor(DSColors.UIDarkGrey);
			_timeField.setColor(DSColors.UIDarkGrey);
            _timeField.setString(string.Empty);
            _deathsField.setString(string.Empty);
            _deathsField2.setString(string.Empty);
            _deathsField3.setString(string.Empty);
            _deathsField4.setString(string.Empty);
            _titleField.setString(UnitySheetsData.Copy.txt_ui_locked.GetCopy());

            addLockedBar();
        }

        level = inLevel;
    }

    /// <summary>
    /// Only the title is tinted, so highlight colours applied to the row leave the time and death
    /// colours alone.
    /// </summary>
    public override void setColor(Color inColor)
	{
		_titleField.setColor(inColor);
	}

	/// <summary>
	/// An existing collider is returned untouched; only a freshly added one is sized.
	/// </summary>
	public override BoxCollider addCustomBoxCollider ()
	{
		BoxCollider collider = GetComponent<BoxCollider>();

		if(collider == null)
		{
			collider = gameObject.AddComponent<BoxCollider>();
			ResetColliderSize();
		}

		return collider;
	}

	public override void ResetColliderSize ()
	{
		BoxCollider collider = GetComponent<BoxCollider>();

		if(collider != null)
		{
			Vector3 v = collider.size;
			// Width is 100 times the screen width so the hit area spans the whole row; height
			// follows the title, which is 0 if no title exists yet.
			v.x = Screen.width * 100;
			v.y = h;
			collider.size = v;
		}
	}

	public override float w
    {
        get
        {
			return _titleField != null ? _titleField.w : 0;
        }
    }

	public override float h
    {
        get
        {
			return _titleField != null ? _titleField.h : 0;
        }
    }
}
