/*
 * Gives each name in soundNames its own AudioSource on Awake, loaded from Resources and keyed by
 * that name. PlaySound and StopSound look that source up, while the mute and speed methods walk
 * every source. The first instance survives scene loads and any later one destroys itself, so
 * Instance stays the first. Sources whose names start with "bgm" loop, and only they change pitch.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the game's sounds by name. Each named clip has its own AudioSource on this object, so a
/// sound can be stopped by the same name. It lives through every scene. Mute covers every source;
/// the speed switch raises the music's pitch during fever time.
/// </summary>
public class SoundManager : MonoBehaviour {

    static SoundManager instance;
    public static SoundManager Instance { get { return instance; } }

    public bool isMute;
    public float feverPitch = 1.3f;

    string[] soundNames = {
        "bgm_sound_1", "bgm_sound_2", "bgm_sound_pvp1", "bgm_sound_pvp2", "bgm_boss_menu",
        "effect_sound_alert", "effect_sound_allow", "effect_sound_allowCrush", "effect_sound_allowHit",
        "effect_sound_attacked1", "effect_sound_attacked2", "effect_sound_attacked3", "effect_sound_attacked4",
        "effect_sound_attacked5", "effect_sound_avoid_allow", "effect_sound_button", "effect_sound_getCoin1",
        "effect_sound_getCoin2", "effect_sound_pvpDie2", "effect_sound_tab"
    };
    Dictionary<string, AudioSource> sources = new Dictionary<string, AudioSource>();

    void Awake()
    {
        // A second SoundManager, placed when the title scene loads again, finds instance set and
        // removes its whole object.
        if (instance)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);

        foreach (string soundName in soundNames)
        {
            AudioSource source = gameObject.AddComponent<AudioSource>();
            source.clip = Resources.Load<AudioClip>(soundName);
            // Only the bgm names loop; BGSoundSpeedOn and BGSoundSpeedOff use this flag to tell
            // the music from the effects.
            source.loop = soundName.StartsWith("bgm");
            sources[soundName] = source;
        }
    }

    public AudioSource Source(string name)
    {
        AudioSource source;
        // An unknown name leaves source null, which PlaySound logs and StopSound ignores.
        sources.TryGetValue(name, out source);
        return source;
    }

    public void PlaySound(string name)
    {
        AudioSource source = Source(name);
        if (source == null)
        {
            Debug.Log("SoundManager: no sound " + name);
            return;
        }
        // The mute is copied at play time, so a source played after SoundAllMute still follows
        // isMute.
        source.mute = isMute;
        source.Play();
    }

    public void StopSound(string name)
    {
        AudioSource source = Source(name);
        if (source != null)
            source.Stop();
    }

    public void SoundAllOn()
    {
        isMute = false;
        foreach (AudioSource source in sources.Values)
            source.mute = false;
    }

    public void SoundAllMute()
    {
        isMute = true;
        foreach (AudioSource source in sources.Values)
            source.mute = true;
    }

    public void BGSoundSpeedOn()
    {
        // With feverPitch at 1.3 the looping music plays 30% faster and higher; the effects keep
        // pitch 1.
        foreach (AudioSource source in sources.Values)
            if (source.loop)
                source.pitch = feverPitch;
    }

    public void BGSoundSpeedOff()
    {
        foreach (AudioSource source in sources.Values)
            if (source.loop)
                source.pitch = 1f;
    }
}
