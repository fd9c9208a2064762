using UnityEngine;

/// <summary>
/// A sound of the game: its name and the clip loaded for it.
/// </summary>
public class DCAudioClip
{
    public readonly string name;
    public readonly AudioClip clip;

    public DCAudioClip(string name, AudioClip clip)
    {
        this.name = name;
        this.clip = clip;
    }
}
