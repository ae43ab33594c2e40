/*
 * Lazily builds one hidden GameObject that survives scene loads and hosts singleton components.
 * The first CreateComponentInstance call creates it and stores its core component in Instance.
 * Each call then returns the container's existing component of the requested type, or adds one.
 */
using UnityEngine;

public class CALVAVEXWrappersCore : MonoBehaviour
{
    public static LogLevel LogLevel = LogLevel.ErrorsAndInitialisation;
    [HideInInspector] public static CALVAVEXWrappersCore Instance;

    [HideInInspector] public static GameObject container;

    public static T CreateComponentInstance<T>() where T : MonoBehaviour
    {
        if (container == null)
        {
            container = new GameObject("CALVAVEXWrappersCore");
            DontDestroyOnLoad(container);
            container.hideFlags = HideFlags.HideAndDontSave;
            Instance = container.AddComponent<CALVAVEXWrappersCore>();
        }

        T singletonFound = container.GetComponent<T>();
        if (singletonFound == null)
        {
            singletonFound = container.AddComponent<T>();
        }
        return singletonFound;
    }
}
