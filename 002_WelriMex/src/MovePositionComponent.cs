/*
 * Runs one position tween as a coroutine on the shared CoroutineRunner, and the constructor starts
 * it, so creating the object is what starts the move. The coroutine waits the delay frames and
 * then samples the start position. It then interpolates each frame toward the fixed destination,
 * snaps exactly onto it and fires the callback. Dispose only clears the moving flag, which the
 * coroutine checks after the delay and on every frame of the move.
 */
using System;
using System.Collections;
using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// Moves a transform to destination + offset over a duration (after a delay of some frames), in
/// world or local space, linearly or easing out, then calls back. Dispose stops the move without
/// the call.
/// </summary>
public class MovePositionComponent : IDisposable
{
    private readonly Transform m_target;
    private readonly Vector3 m_destination;
    private readonly float m_duration;
    private readonly int m_delayFrame;
    private readonly bool m_isLocal;
    private readonly bool m_isEaseOut;
    private readonly Action m_onArrived;
    private bool m_isMoving;

    public MovePositionComponent(Transform target, Vector3 destination, Vector2 offset, float duration, int delayFrame, bool isLocal, bool isEaseOut, Action onArrived)
    {
        m_target = target;
        // The offset shifts only x and y; the destination's z is kept as given.
        m_destination = destination + new Vector3(offset.x, offset.y, 0f);
        m_duration = duration;
        m_delayFrame = delayFrame;
        m_isLocal = isLocal;
        m_isEaseOut = isEaseOut;
        m_onArrived = onArrived;
        m_isMoving = true;
        // Unity runs a coroutine up to its first yield inside StartCoroutine, so with zero delay
        // and zero duration onArrived runs inside this constructor.
        CoroutineRunner.Instance.StartCoroutine(move());
    }

    private IEnumerator move()
    {
        for (int i = 0; i < m_delayFrame; ++i)
        {
            yield return null;
        }

        // The start is read after the delay, so movement made by others during the delay is kept.
        Vector3 start = m_isLocal ? m_target.localPosition : m_target.position;
        float elapsed = 0f;
        while (m_isMoving && elapsed < m_duration)
        {
            yield return null;
            elapsed += Time.deltaTime;
            float t = Mathf.Clamp01(elapsed / m_duration);
            if (m_isEaseOut)
            {
                // Ease-out curve: t of 0.5 becomes 0.75, so the move slows down near its end.
                t = 1f - (1f - t) * (1f - t);
            }
            setPosition(Vector3.Lerp(start, m_destination, t));
        }

        if (m_isMoving)
        {
            m_isMoving = false;
            // Matters when the loop never ran (duration zero or less); otherwise the last step
            // already clamped t to 1.
            setPosition(m_destination);
            if (m_onArrived != null)
            {
                m_onArrived();
            }
        }
    }

    private void setPosition(Vector3 position)
    {
        if (m_isLocal)
        {
            m_target.localPosition = position;
        }
        else
        {
            m_target.position = position;
        }
    }

    public void Dispose()
    {
        m_isMoving = false;
    }
}
