using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A group of radio boxes: only the check mark of the current id is shown.
/// </summary>
public class UIRadioBoxController : MonoBehaviour
{
    [SerializeField] private List<GameObject> m_checkMarks = new List<GameObject>();

    public void Initialize()
    {
        SetCurrentId(0);
    }

    public void SetCurrentId(int id)
    {
        for (int i = 0; i < m_checkMarks.Count; ++i)
        {
            m_checkMarks[i].SetActive(i == id);
        }
    }
}
