/*
 * Four public overloads all feed one private lookup that uses the enum member's name string as its
 * key. The lookup is backed by a static dictionary shared by every caller, and later requests get
 * back the instance built the first time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gives the sound named by an audio clip enum member, loading its clip from Sounds/SFX once.
/// </summary>
public static class DCAudioClipBox
{
    private const string m_kSoundPath = "Sounds/SFX/";
    /// <summary>
    /// The key is only the member name, so same-named members of two different enums share one
    /// entry and one clip.
    /// </summary>
    private static readonly Dictionary<string, DCAudioClip> m_clips = new Dictionary<string, DCAudioClip>();

    public static DCAudioClip GetAudioClip(InGameAudioClipType type) { return getAudioClip(type); }
    public static DCAudioClip GetAudioClip(SlotMachineAudioClipType type) { return getAudioClip(type); }
    public static DCAudioClip GetAudioClip(LobbyAudioClipType type) { return getAudioClip(type); }
    public static DCAudioClip GetAudioClip(CommonAudioClip type) { return getAudioClip(type); }

    private static DCAudioClip getAudioClip(Enum type)
    {
        string name = type.ToString();
        DCAudioClip audioClip;
        if (!m_clips.TryGetValue(name, out audioClip))
        {
            // Resources.Load returns null when no asset exists at the path; that null is still
            // passed to DCAudioClip and cached, so a missing clip is never loaded again.
            audioClip = new DCAudioClip(name, Resources.Load<AudioClip>(m_kSoundPath + name));
            m_clips.Add(name, audioClip);
        }
        return audioClip;
    }
}
