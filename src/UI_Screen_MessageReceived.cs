/*
 * Shows a full-screen message: a white backdrop, a title, a heading with a grey bar beside it, and
 * lines of text that type themselves out one character at a time. createScreenArrangement lays out
 * the static parts, sets firstLineY and starts the CreateTextLines coroutine. That coroutine makes
 * one empty field per line, stacked downward, and starts a StringTypingAnimation coroutine for
 * each field. It then draws an underline bar below the last line. The circle button returns to the
 * main menu.
 */
using System.Collections;
using UnityEngine;
using Rewired;
using System;
using ExtensionMethods;

public class UI_Screen_MessageReceived : UI_Screen_DeathSquared_Base
{
    /// <summary>
    /// Written in createScreenArrangement before CreateTextLines is started, and read there as the
    /// first line's y position.
    /// </summary>
    private float firstLineY;

	#region engine
	public UI_Screen_MessageReceived () {}

	public override void init () {
		base.init ();
        screenName = "MESSAGE RECEIVED";
    }

	protected override void createScreenArrangement () {
		base.createScreenArrangement ();
        MGUIObject backdrop = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		backdrop.setColor(Color.white);
        // A scale of one million makes the square cover the whole view at any resolution.
        backdrop.s = 1000000;
		backdrop.z = 1000;
		createTitle (DSColors.UIRed,DSColors.UIMediumGrey,true);

        MGTextField receivedText = createText("RE: PROTOCOL DEVIATION", DSAssets.FS_H2, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
        receivedText.x = leftBorder + leftPadding;
        receivedText.y = _screenTitleBar.y - GetScaled(130);

        MGUIObject _titleBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        _titleBar.setColor(DSColors.UIMediumGrey);
        _titleBar.sx = GetScaled(180);
        _titleBar.sy = 65;
        _titleBar.sz = 1;
        _titleBar.y = receivedText.y + GetScaled(2);
        _titleBar.z = -280;
        // The heading is left aligned, so its x plus its width is its right edge; the bar's
        // half-width and a 13-unit scaled gap put the bar's left edge just past it.
        _titleBar.x = receivedText.x + receivedText.w + _titleBar.w2 + GetScaled(13);
        // Parenting to the heading makes the bar follow any later movement of the heading.
        _titleBar.transform.SetParent(receivedText.transform);

        firstLineY = receivedText.y - GetScaled(150);

        // The hex string is spliced into the rich-text color tags of the message lines below.
        var valueColorHex = ExtentionsColor.ColorToHex_24bit (DSColors.UIMediumDarkGrey);
        Debug.Log("darkgreycolor;" + valueColorHex);
        string[] messageLines = new string[] {
            "// Sender <color=#"+valueColorHex+ ">ART BINGROSE</color>",
            "// Position <color=#" + valueColorHex + ">ASS INTL HEAD COMMS, OMNICORP</color>",
            "// Time <color=#" + valueColorHex + ">22:32 HRS</color>",
            "Ut enim ad minima veniam, quis nostrum exercitationem ullam corporis suscipit laboriosam, nisi ut aliquid ex ea commodi consequatur",
            "<color=#FF0000>-05 OMNICREDITS</color>"
        };
        StartCoroutine(CreateTextLines(0, leftBorder + leftPadding, firstLineY - GetScaled(62), GetScaled(22), receivedText.transform, messageLines));
    }

    IEnumerator CreateTextLines(int index, float leftX, float topY, float spacingY, Transform parent, params string[] lines)
    {
        MGTextField[] fields = new MGTextField[lines.Length];
        int i = 0;
        for (; i < lines.Length; i++) {
            MGTextField lineField = createText(" ", DSAssets.FS_B1, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium,100);
            lineField.x = leftX;
            if(i > 0)
            {
                // Each line sits below the previous one by that line's height plus half its height
                // plus spacingY; with a previous height of 40 and spacing 22, that is 82 units
                // lower.
                lineField.y = fields[i - 1].y - fields[i - 1].h - fields[i - 1].h2 - spacingY;
            }
            else
            {
                // The first line is anchored at firstLineY, not at the topY argument.
                lineField.y = firstLineY;
            }
            fields[i] = lineField;
        }

        for (i = 0; i < lines.Length; i++)
        {
            StartCoroutine(StringTypingAnimation(fields[i], lines[i], i*2));
            yield return new WaitForSeconds(0.1f);
        }

        // Counted from the last typing coroutine's start, so with five lines the underline appears
        // 0.5 + 2 = 2.5 seconds after this coroutine began.
        yield return new WaitForSeconds(2);
        MGUIObject _underscoreBar = this.createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        _underscoreBar.setColor(DSColors.UIMediumGrey);
        _underscoreBar.sx = GetScaled(180);
        _underscoreBar.sy = 7;
        _underscoreBar.sz = 1;
        _underscoreBar.x = leftBorder + leftPadding + _underscoreBar.w2;
        _underscoreBar.y = fields[fields.Length-1].y - GetScaled(72);
        _underscoreBar.z = -280;
        yield return null;
    }

    IEnumerator StringTypingAnimation( MGTextField field, string text, float waitTime)
    {
        // Cleared before the delay so the line stays blank while it waits for its turn.
        field.setString("");
        yield return new WaitForSeconds(waitTime);
        for (int i = 0; i < text.Length; i++)
        {
            if(text[i] == '<')
            {
                // Jumps past a whole rich-text tag so a partial tag is never shown. A '<' with no
                // closing '>' gives IndexOf -1, which makes i 0 and restarts typing from the
                // beginning.
                i = text.IndexOf('>', i) + 1;
            }
            // Shows the first i+1 characters; after a tag skip i points just past '>', so "<b>hi"
            // at i=0 jumps to i=3 and shows "<b>h". Mathf.Min keeps Substring in range when a tag
            // ends the string.
            field.setString(text.Substring(0, Mathf.Min(i + 1, text.Length)));
            yield return new WaitForSeconds(0.01f);
        }
        yield return new WaitForSeconds(0.1f);
    }

    protected override void handleCircle()
    {
        base.handleCircle();
        // Circle returns to the main menu after the base handling.
        UI_MenuSystem.instance.openUIScreen<UI_Screen_MainMenu>(string.Empty);
    }
    #endregion
}
