using UnityEngine;

/// <summary>
/// The game items of the bottom menu.
/// </summary>
public class GameItemView : MonoBehaviour
{
    [SerializeField] private UIGameItem m_itemRespin;

    public UIGameItem GetItemRespin()
    {
        return m_itemRespin;
    }
}
