using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// Moves a creature's renderers to a sorting layer (an attacker is drawn above the others); Delete and
/// Destroy put the objects it moved back on the Default layer.
/// </summary>
public class LayerSortingManager : TMonoSingleton<LayerSortingManager>
{
    public enum SortingType
    {
        Default,
        Attacker
    }

    private readonly HashSet<GameObject> m_movedObjects = new HashSet<GameObject>();

    public void SetLayer(GameObject target, SortingType sortingType)
    {
        if (null == target)
        {
            return;
        }
        foreach (Renderer renderer in SpriteSortingManager.CollectRenderers(target))
        {
            renderer.sortingLayerName = sortingType.ToString();
        }
        if (sortingType == SortingType.Default)
        {
            m_movedObjects.Remove(target);
        }
        else
        {
            m_movedObjects.Add(target);
        }
    }

    public void Delete(GameObject target)
    {
        if (null != target && m_movedObjects.Contains(target))
        {
            SetLayer(target, SortingType.Default);
        }
    }

    public override void Destroy()
    {
        foreach (GameObject target in new List<GameObject>(m_movedObjects))
        {
            SetLayer(target, SortingType.Default);
        }
        m_movedObjects.Clear();
    }
}
