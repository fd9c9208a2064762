using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row of tabs: one is active at a time, and each Tab call tells TabChanged the index and
/// whether it differs from the one shown before.
/// </summary>
public class TabView : MonoBehaviour
{
    [SerializeField] private List<GameObject> m_activeTabObjects = new List<GameObject>();

    public event Action<int, bool> TabChanged;

    public int CurrentActiveTabIndex { get; private set; }

    /// <summary>
    /// Marks the first tab active without telling TabChanged; with resetTab false the last tab
    /// stays.
    /// </summary>
    public void Initialize(bool resetTab)
    {
        if (resetTab)
        {
            CurrentActiveTabIndex = 0;
        }
        setActiveTabObjects();
    }

    public void Tab(int tabIndex)
    {
        bool changed = tabIndex != CurrentActiveTabIndex;
        CurrentActiveTabIndex = tabIndex;
        setActiveTabObjects();

        if (null != TabChanged)
        {
            TabChanged(tabIndex, changed);
        }
    }

    private void setActiveTabObjects()
    {
        for (int i = 0; i < m_activeTabObjects.Count; ++i)
        {
            m_activeTabObjects[i].SetActive(i == CurrentActiveTabIndex);
        }
    }
}
