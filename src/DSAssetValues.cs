/*
 * Defines serializable groups of values set in the inspector: spritesheet descriptions, animation
 * curves, timing and distance values, and colors. DSColors pairs instance fields with static
 * fields; DSAssets copies the instance values into the statics during its init. Until then the
 * four player statics hold Unity's stock red, blue, green and yellow, and the UI statics hold the
 * default all-zero color.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class SpritesheetInfo
{
    public string sheetName = string.Empty;
    public bool enable2X = true;
    public Shader customShader;
    public string resourcePath = string.Empty;
	public string resourceLoadPath = string.Empty;
    public List<string> spriteNames;
}

[Serializable]
public class DSCurves
{
    public AnimationCurve easeIn;
    public AnimationCurve easeOutShort;
    public AnimationCurve easeOutLong;
    public AnimationCurve easeInEaseOut;
    public AnimationCurve easeInSlightEaseOutLong;
    public AnimationCurve selectionBarScale;
    public AnimationCurve selectionBarOutro;
    public AnimationCurve selectionBarEnter;
    public AnimationCurve selectionBarExit;
    public AnimationCurve flicker;
    public AnimationCurve fastEaseInSlowEaseOut;
    public AnimationCurve selectionBarUpDownScale;
	
    /// <summary>
    /// Headers only group fields in the inspector.
    /// </summary>
    [Header("Level Complete")]
    public AnimationCurve LR_BackgroundEaseOut;

    [Header("Command Prompt")]
    public AnimationCurve C_HeaderBarMovement;
    public AnimationCurve C_HeaderBarScale;
    public AnimationCurve C_WhiteBar;
    public AnimationCurve bounceUp;
}

[Serializable]
public class DSAnimationValues
{
	[Header("General")]
	public float G_HorizontalOffset_A;
	public float G_HorizontalOffset_B;
	public float G_HorizontalOffset_C;
	public float G_EaseDuration_A;
	public float G_EaseDuration_B;
	public float G_EaseDuration_C;
    /// <summary>
    /// Field initialisers are defaults for new instances only; values saved in the scene or prefab
    /// replace them.
    /// </summary>
    public float G_BarUpDownScaleDuration = .5f;
	
    [Header("Yellow Bar")]
    public float G_BarSpeedVertical;

    [Header("Level Select")]
    public float LS_GreyStripeDistance = 1500f;
    public float LS_LevelTitleOffset;
    public float LS_StripeDuration;
    public float LS_FieldDuration;

    [Header("Level Complete")]
    public float LR_StripeDistance = 900f;
    public float LR_StripeDuration = 1f;
    public float LR_HeadingDuration = .9f;
    public float LR_HeadingOffset = 200f;
    public float LR_ReportDelay = .2f;
    public float LR_DeathDelay = .1f;
    public float LR_InitialDelay = .6f;

    [Header("Gameplay")]
    public float GP_SkullAnimationDuration = 3f;
    public float GP_SkullWaitDuration = 3f;

    [Header("Command Prompt")]
    public float C_StartX;
    public float C_EndX = 303f;
    public float C_WhiteBarDelay = 1f;
}

[Serializable]
public class DSColors
{

    /// <summary>
    /// Mutable statics that DSAssets.InitRoutine overwrites with the inspector colors.
    /// </summary>
    public static Color Red = UnityEngine.Color.red;
    public static Color Blue = UnityEngine.Color.blue;
    public static Color Green = UnityEngine.Color.green;
    public static Color Yellow = UnityEngine.Color.yellow;

    public Color pRed;
    public Color pBlue;
    public Color pYellow;
    public Color pGreen;

    public Color ui_red;
    /// <summary>
    /// Each UI static mirrors the instance field just above it after DSAssets init; before that it
    /// is transparent black.
    /// </summary>
    public static Color UIRed;
    public Color ui_yellow;
    public static Color UIYellow;
    public Color ui_backgroundGrey;
    public static Color UIBackgroundGrey;
    public Color ui_lightgrey;
    public static Color UILightGrey;
    public Color ui_mediumgrey;
    public static Color UIMediumGrey;
    public Color ui_mediumdarkgrey;
    public static Color UIMediumDarkGrey;
    public Color ui_darkgrey;
    public static Color UIDarkGrey;
    public Color ui_darkergrey;
    public static Color UIDarkerGrey;
    public Color ui_darkestgrey;
    public static Color UIDarkestGrey;

    public Color ui_irisSubtitle;
    public static Color UIIrisSubtitle;
    public Color ui_daveSubtitle;
    public static Color UIDaveSubtitle;
}
