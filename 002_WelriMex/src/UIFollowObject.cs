using UnityEngine;

/// <summary>
/// Keeps a UI element at a world object's position plus an offset: every frame when told to
/// always follow, else only when Follow is called.
/// </summary>
public class UIFollowObject : MonoBehaviour
{
    private GameObject m_target;
    private Vector3 m_adjustPosition;
    private bool m_alwaysFollow;

    public void SetTarget(GameObject target, Vector3 adjustPosition, bool alwaysFollow = false)
    {
        m_target = target;
        m_adjustPosition = adjustPosition;
        m_alwaysFollow = alwaysFollow;
    }

    public void SetAdjustPos(Vector3 adjustPosition)
    {
        m_adjustPosition = adjustPosition;
    }

    public void Follow()
    {
        if (null != m_target)
        {
            transform.position = m_target.transform.position + m_adjustPosition;
        }
    }

    public void Stop()
    {
        m_target = null;
    }

    private void LateUpdate()
    {
        if (m_alwaysFollow)
        {
            Follow();
        }
    }
}
