/*
 * On start, it sets and saves the chosen language, checks every subtitle's content count against
 * its timing count, and logs either one error listing each mismatch or "NO ERRORS!". Once
 * DSAssets.instance exists it creates voNames, and OnGUI then shows those names as a two-column
 * grid in a scroll view; clicking a name plays that voice sound.
 */
using UnityEngine;
using System.Collections.Generic;

public class SubtitleTester : MonoBehaviour
{
    List<string> voNames;

    public DTranslation.Language checkLanguage;
    Vector2 scrollPos = Vector2.zero;

    void Start()
    {
        string errorMsg = string.Empty;

        UserDataManager.LoadUserData();
        DTranslation.currentLanguage = checkLanguage;
        UserDataManager.SaveUserData();

        Debug.Log(DTranslation.currentLanguage.ToString());

        foreach (DSubtitles sub in UnitySheetsData.Subtitles)
        {
            // The return value is discarded; content is read straight after this call, for the
            // language just set.
            sub.GetFormattedContent(DTranslation.currentLanguage);
            if (sub.content.Length != sub.timings.Length)
            {
                errorMsg += "LENGTH MISMATCH! ID: " + sub.id + "\t\t\tContent: " + sub.content.Length + "\tTimings: " + sub.timings.Length + "\n";
            }
        }

        if (errorMsg == string.Empty)
        {
            Debug.Log("NO ERRORS!");
        }
        else
        {
            Debug.LogError(errorMsg);
        }
    }


    void Update()
    {
        if (voNames == null)
        {
            if (DSAssets.instance != null)
            {
                voNames = new List<string>();
            }
        }
    }

    private void OnGUI()
    {
        if (voNames == null)
        {
            return;
        }

        scrollPos = GUI.BeginScrollView(new Rect(0f, 0f, 800f, 500f), scrollPos, new Rect(0f, 0f, 800f, 10000f));
        // Passing -1 each frame means SelectionGrid returns a real index only in the frame a cell
        // is clicked, so each click plays the sound once.
        int index = -1;
        index = GUI.SelectionGrid(new Rect(20f, 20f, 800f, 10000f), index, voNames.ToArray(), 2);
        GUI.EndScrollView();

        if (index != -1)
        {
            MGSoundManager.instance.PlayVoiceSound(voNames[index]);
        }
    }


}
