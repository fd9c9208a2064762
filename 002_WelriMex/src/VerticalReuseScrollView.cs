using System;
using System.Collections.Generic;
using UnityEngine;
using PelbeLor.Library;
using UnityEngine.UI;

/// <summary>
/// A vertical list of fixed-height rows that keeps only the cells that fit the scroll rect (plus
/// one) and rebinds them to the rows in view; cellIndexChanged(row, cell) fills a cell.
/// </summary>
public class VerticalReuseScrollView
{
    private readonly float m_topPadding;
    private readonly ScrollRect m_scrollRect;
    private readonly GameObject m_cellPrefab;
    private readonly float m_cellHeight;
    private readonly Action<int, GameObject> m_cellIndexChanged;
    private readonly Transform m_cellParent;
    private readonly List<GameObject> m_cells = new List<GameObject>();
    private int m_dataCount;

    public VerticalReuseScrollView(int topPadding, ScrollRect scrollRect, GameObject cellPrefab, int cellHeight, Action<int, GameObject> cellIndexChanged, Transform cellParent)
    {
        m_topPadding = topPadding;
        m_scrollRect = scrollRect;
        m_cellPrefab = cellPrefab;
        m_cellHeight = cellHeight;
        m_cellIndexChanged = cellIndexChanged;
        m_cellParent = cellParent;
        m_scrollRect.onValueChanged.AddListener((Vector2 position) => Refresh());
    }

    /// <summary>
    /// Sizes the content to count rows and makes as many cells as can be seen at once.
    /// </summary>
    public void ChangeData(int count)
    {
        m_dataCount = count;
        m_scrollRect.content.sizeDelta = new Vector2(m_scrollRect.content.sizeDelta.x, m_topPadding + m_cellHeight * count);

        int visibleCount = Math.Min(count, (int)(((RectTransform)m_scrollRect.transform).sizeDelta.y / m_cellHeight) + 2);
        while (m_cells.Count < visibleCount)
        {
            m_cells.Add(InstantiationHelper.Instantiate(m_cellPrefab, m_cellParent, false));
        }
    }

    public void ResetPosition()
    {
        m_scrollRect.content.anchoredPosition = new Vector2(m_scrollRect.content.anchoredPosition.x, 0f);
        Refresh();
    }

    /// <summary>
    /// Binds the cells to the rows from the first one in view; cells past the last row hide.
    /// </summary>
    public void Refresh()
    {
        int firstIndex = Math.Max(0, (int)(m_scrollRect.content.anchoredPosition.y / m_cellHeight));
        for (int i = 0; i < m_cells.Count; ++i)
        {
            int index = firstIndex + i;
            GameObject cell = m_cells[i];
            cell.SetActive(index < m_dataCount);
            if (index < m_dataCount)
            {
                RectTransform cellTransform = (RectTransform)cell.transform;
                cellTransform.anchoredPosition = new Vector2(cellTransform.anchoredPosition.x, -(m_topPadding + m_cellHeight * index));
                m_cellIndexChanged(index, cell);
            }
        }
    }
}
