/*
 * Holds a fixed set of one-shot voice lines behind a singleton set in Awake. Each AudioTrigger
 * plays its soundId at most once between Init calls, and only in the "twoP" playlist, while the
 * engine is in its play state and no voice is playing. An attempt that is blocked does not mark
 * the trigger as played, so a later TryPlay can still play it.
 */
using UnityEngine;

public class AudioTriggerManager : MonoBehaviour {

    static AudioTriggerManager _instance;
    public static AudioTriggerManager Instance { get { return _instance; } }

    void Awake ()
    {
        // The most recent Awake wins; Instance is null before any Awake runs.
        _instance = this;
    }

    public AudioTrigger dancing;
    public AudioTrigger carryMe;
    public AudioTrigger explode;
    public AudioTrigger teleport;
    public AudioTrigger pushblock;
    public AudioTrigger killSelf;

    /// <summary>
    /// Re-arms every trigger so its line can play again.
    /// </summary>
    public void Init()
    {
        Debug.Log("AudioTrigger Init");
        dancing.Init();
        carryMe.Init();
        explode.Init();
        teleport.Init();
        dancing.Init();
        pushblock.Init();
        killSelf.Init();
    }
}

[System.Serializable]
public class AudioTrigger
{
    public string soundId;
    /// <summary>
    /// Serialized, so a true value saved with the scene starts the trigger as already played until
    /// Init resets it.
    /// </summary>
    [SerializeField]
    bool hasPlayed = false;
    /// <summary>
    /// -1, or any negative value, matches every level. Otherwise it must equal the current room's
    /// playlist index.
    /// </summary>
    public int levelNum = -1;

    public void TryPlay()
    {
        if (!hasPlayed)
        {
            if (GE_Engine.CurrentLevelList != "twoP")
            {
                return;
            }
            if (levelNum >= 0 && GE_Engine.instance.currentRoom.level.GetPlaylistIndex() != levelNum)
            {
                return;
            }
            if (GE_Engine.instance.CurrentState != GE_ENGINESTATE.play)
            {
                return;
            }
            if (MGSoundManager.instance.voicePlaying)
            {
                return;
            }
            MGSoundManager.instance.PlayVoice(soundId);
            hasPlayed = true;
        }
    }

    public void Init()
    {
        hasPlayed = false;
    }
}
