using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// Plays the game's music and effects. There is no audio device here: the manager keeps what is playing
/// and the mute setting, and an effect leaves nothing behind.
/// </summary>
public class SoundManager : TMonoSingleton<SoundManager>
{
    public DCAudioClip CurrentBGM { get; private set; }

    public bool BGMMute { get; set; }

    public void PlayBGM(DCAudioClip audioClip)
    {
        CurrentBGM = audioClip;
    }

    /// <summary>
    /// followTransform is where the sound comes from (null: no place); pitch -1 keeps the clip's pitch.
    /// </summary>
    public void PlaySFX(DCAudioClip audioClip, Transform followTransform = null, float volume = 1f, float pitch = -1f, bool loop = false, float delayTime = 0f)
    {
    }

    public void PlaySFX(AudioClip audioClip)
    {
    }
}
