// Stand-in for LoopVerticalScrollRect (loop scroll-rect UI plug-in): one cell per item under content, made from the prefab named by prefabName; draws nothing.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoopVerticalScrollRect : ScrollRect
{
    // Resources path of the cell prefab (set in the scene).
    public string prefabName;
    public int totalCount;
    public int itemTypeStart;

    private Action<GameObject, int> m_updateCell;
    private readonly List<GameObject> m_cells = new List<GameObject>();

    public void SetUpdateCellEvent(Action<GameObject, int> updateCell)
    {
        m_updateCell = updateCell;
    }

    public void RefillCells(int offset = 0)
    {
        foreach (GameObject cell in m_cells)
        {
            Destroy(cell);
        }
        m_cells.Clear();
        itemTypeStart = offset;
        GameObject prefab = string.IsNullOrEmpty(prefabName) ? null : Resources.Load<GameObject>(prefabName);
        for (int i = offset; prefab != null && i < totalCount; ++i)
        {
            GameObject cell = (GameObject)Instantiate(prefab, content);
            cell.SetActive(true);
            m_cells.Add(cell);
        }
        RefreshCells();
    }

    public void RefreshCells()
    {
        for (int i = 0; i < m_cells.Count; ++i)
        {
            m_updateCell?.Invoke(m_cells[i], itemTypeStart + i);
        }
    }
}
