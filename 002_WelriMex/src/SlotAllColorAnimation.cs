/*
 * Win effect that tints the child Slot1_2 image from white through blue, yellow, green and purple
 * and back to white, stepping the colour once per frame.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SlotAllColorAnimation : SlotAnimation
{
    private Image m_resultSlot;
    private Color[] m_colors = new Color[] { Color.blue, Color.yellow, Color.green, new Color(0.8f, 0, 0.8f) };

    public override void Initialize()
    {
        m_resultSlot = transform.FindChild("Mask/Slot1_2").GetComponent<Image>();
    }

    public override void Play()
    {
        Stop();
        // Started by name so Stop can end it with StopCoroutine(string); Stop runs first, so a
        // replay starts again from white.
        StartCoroutine("WinAnimation", m_resultSlot);
    }

    public override void Stop()
    {
        StopCoroutine("WinAnimation");
        m_resultSlot.color = Color.white;
    }

    private IEnumerator WinAnimation(Image m_resultSlot)
    {
        Color color = Color.white;

        int index = 0;

        while (index < m_colors.Length)
        {
            while (!changeColorTo(ref color, m_colors[index], Time.deltaTime * 3))
            {
                m_resultSlot.color = color;
                yield return null;
            }

            m_resultSlot.color = color;
            ++index;
        }
        yield return null;
        m_resultSlot.color = Color.white;
    }

    /// <summary>
    /// Moves each RGB channel one step toward the target, even a channel already there, which then
    /// hovers within one step. It reports done once the three gaps sum to 0.1 or less. At 60 fps
    /// the step is about 0.05, so white to blue takes about 20 frames. Alpha is untouched.
    /// </summary>
    private bool changeColorTo(ref Color currentColor, Color targetColor, float speed)
    {
        currentColor.r += (currentColor.r < targetColor.r) ? speed : -speed;
        currentColor.g += (currentColor.g < targetColor.g) ? speed : -speed;
        currentColor.b += (currentColor.b < targetColor.b) ? speed : -speed;

        if ((Mathf.Abs(currentColor.r - targetColor.r) + Mathf.Abs(currentColor.g - targetColor.g) + Mathf.Abs(currentColor.b - targetColor.b)) <= 0.1f)
        {
            return true;
        }

        return false;
    }
}
