/*
 * Sets up child player bots as menu decorations and dresses them in randomly chosen hats.
 */
using UnityEngine;

public class UI_Botstack : MGUIObject
{
    public Transform[] hatPoints;
    public GE_PlayerBase redPlayer;
    public GE_PlayerBase bluePlayer;

    /// <summary>
    /// Every child bot is switched to decal mode, flagged as in the UI and given a controller setup
    /// using the current joystick count.
    /// </summary>
    void Awake()
    {
        GE_PlayerBase[] bots = GetComponentsInChildren<GE_PlayerBase>();
        foreach (var bot in bots)
        {
            bot.setDecalMode();
            bot.isInUI = true;
            bot.setupController(Rewired.ReInput.controllers.joystickCount);
        }
    }

    public void SetHats()
    {
        for (int i = 0; i < hatPoints.Length; i++)
        {
            Transform hatPoint = hatPoints[i];
            // Range with int arguments excludes the maximum, so the index runs from 0 to hatCount
            // - 1.
            int hatIndex = UnityEngine.Random.Range(0, DSAssets.HatLink.hatCount);
            Transform hat = Instantiate(DSAssets.HatLink.GetHat(hatIndex));
            INTERACTION_COLOR hatColor = INTERACTION_COLOR.red;

            // Hat points 1, 2 and 3 get blue, yellow and green textures; point 0 and any point
            // beyond 3 stay red.
            if (i == 1)
                hatColor = INTERACTION_COLOR.blue;
            else if (i == 2)
                hatColor = INTERACTION_COLOR.yellow;
            else if (i == 3)
                hatColor = INTERACTION_COLOR.green;

            MeshRenderer hatRenderer = hat.GetComponent<MeshRenderer>();
            hatRenderer.material.SetTexture("_MainTex", DSAssets.HatLink.GetHatTexture(hatIndex, hatColor));
            hatRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            hatRenderer.receiveShadows = false;
            // After parenting, the local transform is reset so the hat sits exactly on its hat
            // point at unit scale.
            hat.SetParent(hatPoint);
            hat.localRotation = Quaternion.identity;
            hat.localPosition = Vector3.zero;
            hat.localScale = Vector3.one;
        }
    }
}
