/*
 * Win effect that rocks the child Slot1_1 image to -15°, then +15°, then back to 0° at 300° per
 * second, about 0.2 s in all.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SlotRotateAnimation : SlotAnimation
{
    private Image m_resultSlot = null;   

    public override void Initialize()
    {
        m_resultSlot = transform.FindChild("Slot1_1").GetComponent<Image>();
    }

    public override void Play()
    {
        Stop();
        // Started by name so that StopCoroutine("WinAnimation") in Stop can end it.
        StartCoroutine("WinAnimation", m_resultSlot.rectTransform);
    }

    public override void Stop()
    {
        StopCoroutine("WinAnimation");
        m_resultSlot.rectTransform.localEulerAngles = Vector3.zero;
    }

    private IEnumerator WinAnimation(RectTransform rect)
    {
        float targetAngle = -15.0f;

        // The angle is tracked in this copy rather than read back, because localEulerAngles
        // reports 0–360 and -15 would read as 345. Stop has just reset z, so it starts from 0.
        Vector3 targetRotation = rect.localEulerAngles;

        while (targetRotation.z > targetAngle)
        {
            targetRotation.z -= Time.deltaTime * 300;
            rect.localEulerAngles = targetRotation;
            yield return null;
        }

        targetAngle = 15.0f;
        while (targetRotation.z < targetAngle)
        {
            targetRotation.z += Time.deltaTime * 300;
            rect.localEulerAngles = targetRotation;
            yield return null;
        }

        targetAngle = 0.0f;
        while (targetRotation.z > targetAngle)
        {
            targetRotation.z -= Time.deltaTime * 300;
            rect.localEulerAngles = targetRotation;
            yield return null;
        }

        rect.localEulerAngles = Vector3.zero;
    }
}
