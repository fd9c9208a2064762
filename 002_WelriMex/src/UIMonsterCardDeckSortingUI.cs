using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The sorting buttons of a card list: the background of the chosen sort type is highlighted.
/// </summary>
public class UIMonsterCardDeckSortingUI : MonoBehaviour
{
    [SerializeField] private List<GameObject> m_selectedBackgrounds = new List<GameObject>();

    public void SetButtonBackground(int type)
    {
        for (int i = 0; i < m_selectedBackgrounds.Count; ++i)
        {
            m_selectedBackgrounds[i].SetActive(i == type);
        }
    }
}
