using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// A small label with an item's name, shown beside the reward icon that is held down.
/// </summary>
public class UIJoinDungeonViewItemDescription : MonoBehaviour
{
    [SerializeField] private Text m_textName;

    public bool IsEnable
    {
        get { return gameObject.activeSelf; }
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    /// <summary>
    /// Places the label at the icon, moved by offsetX and by the y of the list cell the icon is in.
    /// </summary>
    public void SetDescription(int itemId, RectTransform rect, int offsetX, float cellY)
    {
        ItemData itemData;
        if (!LogicDataManager.Instance.ItemDataStorage.ItemDataDict.TryGetValue(itemId, out itemData))
        {
            Display(false);
            return;
        }

        m_textName.text = LogicDataManager.Instance.StringBagStorage.GetString(itemData.name);
        ((RectTransform)transform).anchoredPosition = rect.anchoredPosition + new Vector2(offsetX, cellY);
        Display(true);
    }
}
