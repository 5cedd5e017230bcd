/*
 * Plays music and effects through two AudioSources on one Sound object that survives scene loads:
 * BGM loops and SE plays one-shots. Initialize must run before any other call, since it creates
 * both sources. It reads the on/off state saved under SoundEnable (on when unset), and the setters
 * write that state back and mute or unmute both sources.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// BGM and sound effects on one object kept across scenes. The on/off switch is saved.
/// </summary>
public static class Sound
{
    public static bool isEnable = true;

    static AudioSource bgmSource;
    static AudioSource seSource;

    public static void Initialize()
    {
        GameObject soundObject = new GameObject("Sound");
        Object.DontDestroyOnLoad(soundObject);

        bgmSource = soundObject.AddComponent<AudioSource>();
        bgmSource.name = "BGM";
        bgmSource.loop = true;
        seSource = soundObject.AddComponent<AudioSource>();
        seSource.name = "SE";

        // 初回はオン
        isEnable = PlayerPrefs.GetInt("SoundEnable", 1) == 1;
        bgmSource.mute = !isEnable;
        seSource.mute = !isEnable;
    }

    public static void SetSoundEnable()
    {
        SetEnable(true);
    }

    public static void SetSoundDisable()
    {
        SetEnable(false);
    }

    static void SetEnable(bool enable)
    {
        isEnable = enable;
        PlayerPrefs.SetInt("SoundEnable", enable ? 1 : 0);
        bgmSource.mute = !enable;
        seSource.mute = !enable;
    }

    public static void PlayBGM(string name)
    {
        bgmSource.clip = Resources.Load<AudioClip>("Sounds/BGM/" + name);
        // The volume is reset because a fading StopBGM leaves it at 0; without this the next track
        // would be silent.
        bgmSource.volume = 1f;
        bgmSource.Play();
    }

    public static void PlaySE(string name, float volume = 1f)
    {
        // When sound is off, the clip is not even loaded, on top of the mute.
        if (!isEnable) return;
        seSource.PlayOneShot(Resources.Load<AudioClip>("Sounds/SE/" + name), volume);
    }

    /// <summary>
    /// sec秒かけてフェードアウト
    /// </summary>
    public static void StopBGM(float sec = 0f)
    {
        if (sec <= 0f)
        {
            bgmSource.Stop();
            return;
        }
        AudioSource fading = bgmSource;
        // The volume falls to 0 over sec seconds, and only then is the source stopped.
        fading.DOFade(0f, sec).OnComplete(() => fading.Stop());
    }

    public static void StopAllSE()
    {
        seSource.Stop();
    }

    public static void StopAllSound()
    {
        StopBGM();
        StopAllSE();
    }
}
