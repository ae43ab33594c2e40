using UnityEngine;

/// <summary>
/// Screen type that AppMain and UIO_Subtitles compare the open screen with; all behaviour comes from the base class.
/// </summary>
public class UI_Screen_CommandPrompt_Connected : UI_Screen_DeathSquared_Base {
	

}
