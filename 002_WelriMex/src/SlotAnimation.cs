/*
 * Abstract base for slot win animations; subclasses implement Initialize, Play and Stop.
 */
using UnityEngine;

public abstract class SlotAnimation : MonoBehaviour
{
    public abstract void Initialize();
    public abstract void Play();
    public abstract void Stop();
}
