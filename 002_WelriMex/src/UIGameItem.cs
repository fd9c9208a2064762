using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A game item button that shows how many are left.
/// </summary>
public class UIGameItem : MonoBehaviour
{
    [SerializeField] private Text m_textCount;

    public void SetCount(int count)
    {
        m_textCount.text = count.ToString();
    }
}
