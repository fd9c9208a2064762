/*
 * Caches the Slot1_1/Rotate Background Image child in Initialize; Play only calls Stop, whose body
 * is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotRotateBackgroundSpriteAnimation : SlotAnimation
{
    private Image m_rotateBackgroundImage = null;

    public override void Initialize()
    {
        m_rotateBackgroundImage = transform.FindChild("Slot1_1/Rotate Background Image").GetComponent<Image>();
    }

    public override void Play()
    {
        Stop();
    }

    public override void Stop()
    {

    }
}
