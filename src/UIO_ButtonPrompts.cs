/*
 * Builds a row of button prompts, each made of a face-button sprite, a label and a clickable area,
 * laid out left to right near the bottom border. CreateButtonPrompts stores the ids and labels and
 * calls RefreshButtonPrompts. That method rebuilds everything inside a fresh container, and a
 * click on area i runs actions[i]. Sprite names come from GetPlatformFaceButton, chosen by the
 * static lastControllerName.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIO_ButtonPrompts : MGObjectContainer
{
	private List<MGBaseObject> objects;
	/// <summary>
	/// Parent of all prompt objects; HideButtonPrompts destroys it and makes an empty one, so a
	/// refresh removes the old prompts in one step.
	/// </summary>
	private MGUIObject container;

	public bool hidden;

	private int[] buttonIds;
	private string[] labels;
	private bool useWhiteFont;

	public System.Action[] actions;

	public List<MGUIObject> buttonControllers;

	/// <summary>
	/// Static, so the choice is shared by all instances; GetPlatformFaceButton matches it by
	/// substring.
	/// </summary>
	private static string lastControllerName = string.Empty;

	/// <summary>
	/// labels is read by the same index as buttonIds, so it must be at least as long. actions is
	/// replaced here, so register actions after this call.
	/// </summary>
	public void CreateButtonPrompts(int[] buttonIds, string[] labels, bool whiteFont = false)
	{
		this.buttonIds = buttonIds;
		this.labels = labels;
		this.useWhiteFont = whiteFont;
		actions = new System.Action[buttonIds.Length];

		RefreshButtonPrompts();
	}

	public void RefreshButtonPrompts()
	{
		if (buttonIds == null || labels == null)
		{
			return;
		}

		// Hiding first clears the old prompts and sets hidden to true, so hidden is then set back
		// to false for the new row.
		HideButtonPrompts();
		hidden = false;

		// The first prompt starts a quarter of the left padding inside the left border.
		float nextX = MGUIScreenBase.leftBorder + (MGUIScreenBase.leftPadding / 4f);

		Color color = useWhiteFont ? DSColors.UILightGrey : DSColors.UIDarkerGrey;

		buttonControllers = new List<MGUIObject>();

		for (int i = 0; i < buttonIds.Length; i++)
		{
			string spriteName = GetPlatformFaceButton(buttonIds[i], true);
			MGUIObject faceButton = createSprite<MGUIObject>(spriteName);
			faceButton.name = "buttonPrompt_" + i;
			faceButton.x = nextX + faceButton.w2;
			faceButton.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(100f) - faceButton.h2;
			faceButton.z = -280f;


			MGTextField text = createText(labels[i], DSAssets.FS_H5, MGTextField.hAlign.left, MGTextField.vAlign.center, color, DTranslation.GetMediumFont());
			text.x = faceButton.x + faceButton.w2 + MGUIScreenBase.GetScaled(10f);
			text.y = faceButton.y;
			text.z = -280f;

			// The area spans the icon plus the label width, so a tap on either one registers.
			// Index i is passed with the interaction and comes back as uii.intVal in
			// OnButtonClicked.
			MGUIObject buttonArea = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
			buttonArea.name = "BUTTON AREA: " + labels[i];
			buttonArea.h = faceButton.h;
			buttonArea.w = faceButton.w + text.rendererWidth;
			buttonArea.y = faceButton.y;
			buttonArea.x = faceButton.x - faceButton.w2 + buttonArea.w2;
			buttonControllers.Add(buttonArea);

			// The handler is registered on whichever screen is current at refresh time.
			UI_MenuSystem.instance.getCurrentScreen().setObjectInteraction(buttonArea, OnButtonClicked, MGUIInteraction.interactionPhase.up, 1f, string.Empty, i);

			// Everything is parented to container, so the next HideButtonPrompts removes all three
			// objects together.
			buttonArea.transform.SetParent(container.transform);
			faceButton.transform.SetParent(container.transform);
			text.transform.SetParent(container.transform);

			// Next prompt starts past this label plus a scaled gap of 50.
			nextX = text.x + text.w + MGUIScreenBase.GetScaled(50f);
		}
	}

	public void RegisterAction (int index, System.Action action)
	{
		// Throws before CreateButtonPrompts has run, or for an index outside buttonIds.
		this.actions[index] = action;
	}

	/// <summary>
	/// Button ids: 0 and unknown values give A/Cross/Return, 1 B/Circle/Esc, 2 X/Square, 3
	/// Y/Triangle/Ctrl, 4 View/Options/Tab. The keyboard has no key for 2, so it gets Return.
	/// </summary>
	public static string GetPlatformFaceButton(int buttonId, bool smallSize = false)
	{
		if (lastControllerName.Contains("XInput"))
		{
			return GetXboxButton(buttonId, smallSize);
		}
		else if (lastControllerName.Contains("Sony"))
		{
			return GetPS4Button(buttonId, smallSize);
		}
		else
		{
			return GetKeyboardKey(buttonId);
		}
	}

	/// <summary>
	/// Ids 1 to 4 give B, X, Y and View; 0, negatives and any other id give A.
	/// </summary>
	static private string GetXboxButton (int buttonId, bool smallSize = false)
	{
		switch (buttonId)
		{
			case (1):
				{
				return smallSize ? "gControllerButtonXboxBSmall" : "gControllerButtonXboxB";
				}
			case (2):
				{
				return smallSize ? "gControllerButtonXboxXSmall" : "gControllerButtonXboxX";
				}
			case (3):
				{
				return smallSize ? "gControllerButtonXboxYSmall": "gControllerButtonXboxY";
				}
			case (4):
				{
				return smallSize ? "gControllerButtonXboxViewSmall" : "gControllerButtonXboxView";
				}
			default:
			return smallSize ? "gControllerButtonXboxASmall" : "gControllerButtonXboxA";
		}
	}

	/// <summary>
	/// Same id scheme as Xbox, with Cross as the default. The large sprite names use the "PS"
	/// prefix while the small ones use "PS4".
	/// </summary>
	static private string GetPS4Button(int buttonId, bool smallSize = false)
	{
		switch (buttonId)
		{
			case (1):
			return smallSize ? "gControllerButtonPS4CircleSmall" : "gControllerButtonPSCircle";
			case (2):
			return smallSize ? "gControllerButtonPS4SquareSmall" : "gControllerButtonPSSquare";
			case (3):
			return smallSize ? "gControllerButtonPS4TriangleSmall" : "gControllerButtonPSTriangle";
			case (4):
			return smallSize ? "gControllerButtonPS4OptionsSmall" : "gControllerButtonPSOptions1";
			default:
			return smallSize ? "gControllerButtonPS4CrossSmall" : "gControllerButtonPSCross";
		}
	}

	/// <summary>
	/// Button id 2 maps to Switch Y and Xbox X, the left face button on each pad.
	/// </summary>
	static private string GetSwitchFullKeyButton(int buttonId, bool smallSize = false)
	{
		switch (buttonId)
		{
		case (1):
			return smallSize ? "gControllerButton_SwitchBSmall" : "gControllerButton_SwitchBLarge";
		case (2):
			return smallSize ? "gControllerButton_SwitchYSmall" : "gControllerButton_SwitchYLarge";
		case (3):
			return smallSize ? "gControllerButton_SwitchXSmall" : "gControllerButton_SwitchXLarge";
		case (4):
			return smallSize ? "gControllerButton_SwitchPlusMinusSmall" : "gControllerButton_SwitchPlusMinusLarge";
		default:
			return smallSize ? "gControllerButton_SwitchASmall" : "gControllerButton_SwitchALarge";
		}
	}

	/// <summary>
	/// Uses the direction buttons in place of face buttons: 1 down, 2 left, 3 up, 4 plus/minus, and
	/// any other id right.
	/// </summary>
	static private string GetSwitchSingleJoyconButton (int buttonId, bool smallSize = false)
	{
		switch (buttonId)
		{
		case (1):
			return smallSize ? "gControllerButton_SwitchDownSmall" : "gControllerButton_SwitchDownLarge";
		case (2):
			return smallSize ? "gControllerButton_SwitchLeftSmall" : "gControllerButton_SwitchLeftLarge";
		case (3):
			return smallSize ? "gControllerButton_SwitchUpSmall" : "gControllerButton_SwitchUpLarge";
		case (4):
			return smallSize ? "gControllerButton_SwitchPlusMinusSmall" : "gControllerButton_SwitchPlusMinusLarge";
		default:
			return smallSize ? "gControllerButton_SwitchRightSmall" : "gControllerButton_SwitchRightLarge";
		}
	}

	/// <summary>
	/// Takes no size, so GetPlatformFaceButton's smallSize has no effect on keyboard sprites.
	/// </summary>
	static private string GetKeyboardKey(int buttonId)
	{
		switch (buttonId)
		{
			case (1):
			return "gKeyboardEsc";
			case (3):
			return "gKeyboardCtrl";
			case (4):
			return "gKeyboardTab";
			default:
			return "gKeyboardReturn";
		}
	}

	/// <summary>
	/// Always leaves a new empty container parented to this object, even when none existed before.
	/// </summary>
	public void HideButtonPrompts ()
	{
		if (container != null)
		{
			container.destruct();
		}

		container = createObj<MGUIObject>("ButtonPrompts");
		container.transform.SetParent(base.transform);

		hidden = true;
	}

	/// <summary>
	/// A slot with no registered action is ignored.
	/// </summary>
	public void OnButtonClicked(MGUIInteraction uii)
	{
		if (actions[uii.intVal] != null)
		{
			actions[uii.intVal]();
		}
	}
}
