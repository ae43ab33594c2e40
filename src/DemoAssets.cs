/*
 * Serves demo screenshots, a UI material and demo voice clips through a lazily found instance. The
 * first access to Instance searches the scene and caches the result; while none is found it
 * returns null and searches again on the next access.
 */
using System.Collections.Generic;
using UnityEngine;

public class DemoAssets : MonoBehaviour
{
    private static DemoAssets _instance;
    public static DemoAssets Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<DemoAssets>();
            }
            return _instance;
        }
    }

    public List<Texture2D> screenshots;

    public Material uiTexture;

    public List<AudioClip> demoVO;
}
