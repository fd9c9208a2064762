/*
 * Keeps an ordered list of root objects. On Initialize it gives consecutive sorting orders to
 * every renderer under them, so objects pushed later draw above earlier ones. Renderers are
 * gathered by a depth-first walk of each hierarchy and then sorted by world z, highest first.
 */
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// Orders the sprites of the pushed objects: Initialize numbers their renderers from the minimum order on,
/// object by object in push order, and inside an object from the farthest (greatest z) to the nearest.
/// </summary>
public class SpriteSortingManager : TMonoSingleton<SpriteSortingManager>
{
    public enum SortingType
    {
        kZ
    }

    private readonly List<GameObject> m_objects = new List<GameObject>();
    private int m_minimumSortingOrder = 0;

    public void SetMinimumSortingOrder(int order)
    {
        m_minimumSortingOrder = order;
    }

    public void PushEnd(GameObject target, SortingType sortingType = SortingType.kZ)
    {
        // Remove before Add moves an already pushed object to the end instead of listing it twice.
        m_objects.Remove(target);
        m_objects.Add(target);
    }

    public void Pop(GameObject target)
    {
        m_objects.Remove(target);
    }

    public override void Initialize()
    {
        int order = m_minimumSortingOrder;
        foreach (GameObject target in m_objects)
        {
            List<Renderer> renderers = CollectRenderers(target);
            // Highest z first: renderers at z 5, 0 and -3 get the minimum, minimum+1 and
            // minimum+2.
            renderers.Sort((x, y) => y.transform.position.z.CompareTo(x.transform.position.z));
            foreach (Renderer renderer in renderers)
            {
                // The counter carries across objects, so each object's block starts right after
                // the previous one's.
                renderer.sortingOrder = order++;
            }
        }
    }

    public override void Destroy()
    {
        m_objects.Clear();
        m_minimumSortingOrder = 0;
    }

    internal static List<Renderer> CollectRenderers(GameObject target)
    {
        List<Renderer> renderers = new List<Renderer>();
        if (null != target)
        {
            collect(target.transform, renderers);
        }
        return renderers;
    }

    private static void collect(Transform node, List<Renderer> renderers)
    {
        Renderer renderer = node.GetComponent<Renderer>();
        if (null != renderer)
        {
            renderers.Add(renderer);
        }
        for (int i = 0; i < node.childCount; i++)
        {
            // GetChild includes inactive children, so their renderers are numbered too.
            collect(node.GetChild(i), renderers);
        }
    }
}
