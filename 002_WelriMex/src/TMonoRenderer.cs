using System;
using System.Collections.Generic;
using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// Draws one creature from a prefab: a root object that is placed and moved, the prefab copy under
/// it, and a clip name per animation key. Clips play on the prefab's Animator when it has one and
/// last kClipLength seconds.
/// </summary>
public abstract class TMonoRenderer<T> : IDisposable
{
    private const float kClipLength = 1.0f;

    protected Dictionary<T, string> m_animations = new Dictionary<T, string>();
    protected GameObject m_prefabObject;
    private GameObject m_rootObject;
    private string m_animationName = string.Empty;

    protected virtual void initializeAnimation()
    {
    }

    /// <summary>
    /// Loads bundleName/assetName (an empty object named after the asset when there is none).
    /// </summary>
    protected void loadPrefabObjectForAssetBundle(string bundleName, string assetName, Vector3 scale, float depth, bool isMonster)
    {
        m_rootObject = new GameObject(assetName);
        GameObject prefab = ResourceManager.Instance.Load<GameObject>(string.Format("{0}/{1}", bundleName, assetName));
        m_prefabObject = prefab != null ? InstantiationHelper.Instantiate(prefab, m_rootObject.transform) : new GameObject(assetName);
        m_prefabObject.transform.SetParent(m_rootObject.transform, false);
        m_prefabObject.transform.localPosition = new Vector3(0f, 0f, depth);
        m_prefabObject.transform.localScale = scale;
        m_prefabObject.SetActive(true);
    }

    public void Play(T type, bool is_set_first_frame = false)
    {
        string name;
        if (m_animations.TryGetValue(type, out name) == false)
        {
            return;
        }

        m_animationName = name;
        Animator animator = m_prefabObject != null ? m_prefabObject.GetComponent<Animator>() : null;
        if (animator != null)
        {
            animator.Play(name, 0, 0f);
        }
    }

    public string GetAnimationName()
    {
        return m_animationName;
    }

    public float GetLenth(T type)
    {
        return m_animations.ContainsKey(type) ? kClipLength : 0f;
    }

    public GameObject GetRootObject()
    {
        return m_rootObject;
    }

    public Transform GetTransform()
    {
        return m_rootObject.transform;
    }

    public Vector3 GetPosition()
    {
        return m_rootObject.transform.position;
    }

    public void SetPosition(Vector3 position)
    {
        m_rootObject.transform.position = position;
    }

    public void SetParent(Transform parent)
    {
        m_rootObject.transform.SetParent(parent);
    }

    public void SetActive(bool active)
    {
        m_rootObject.SetActive(active);
    }

    public virtual void Dispose()
    {
        if (m_rootObject != null)
        {
            UnityEngine.Object.Destroy(m_rootObject);
        }
        m_prefabObject = null;
    }
}
