/*
 * Win effect that enlarges the child SlotN_1 image of an object named SlotN, then snaps it back to
 * scale one.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SlotScaleAnimation : SlotAnimation
{
    private Image m_resultSlot = null;

    public override void Initialize()
    {
        // The object's name must be "Slot" plus an integer: "Slot3" gives 3 and looks up
        // "Slot3_1"; any other name makes int.Parse throw.
        int slotNumber = int.Parse(transform.name.Replace("Slot", string.Empty));

        m_resultSlot = transform.FindChild(string.Format("Slot{0}_1", slotNumber)).GetComponent<Image>();
    }

    public override void Play()
    {
        Stop();
        StartCoroutine("WinAnimation", m_resultSlot.rectTransform);
    }

    public override void Stop()
    {
        StopCoroutine("WinAnimation");
        m_resultSlot.rectTransform.localScale = Vector3.one;
    }

    private IEnumerator WinAnimation(RectTransform rect)
    {
        float targetScale = 1.2f;
        Vector3 localScale = m_resultSlot.rectTransform.localScale;

        float adjustValue = 0;
        // Grows x and y by deltaTime*3 per frame and stops when the previous frame's step would
        // reach 1.2; at 60 fps the scale goes 1.05, 1.10, 1.15 and the loop ends near 1.15.
        while (m_resultSlot.rectTransform.localScale.x + adjustValue < targetScale)
        {
            adjustValue = Time.deltaTime * 3;
            localScale.x += adjustValue;
            localScale.y += adjustValue;
            m_resultSlot.rectTransform.localScale = localScale;
            yield return null;
        }

        adjustValue = Time.deltaTime;
        // Shrinks by deltaTime per frame, but only while the scale minus one step stays above 1.2.
        while (m_resultSlot.rectTransform.localScale.x - adjustValue > targetScale)
        {
            adjustValue = Time.deltaTime;
            localScale.x -= adjustValue;
            localScale.y -= adjustValue;
            m_resultSlot.rectTransform.localScale = localScale;
            yield return null;
        }

        // Ends at scale one, as Stop also does.
        m_resultSlot.rectTransform.localScale = Vector3.one;
    }
}
