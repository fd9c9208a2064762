/*
 * Shows either the player's panel or a list of every spinboard in the data, chosen by the screen
 * type passed to Display. Each list cell gets its craft, level-up and equip handlers once, when it
 * is first cloned from the hidden template. Craft and level-up first check gold and materials in
 * hasCost and send nothing when short. Every request ends in requestDone, which redraws the list
 * on success or shows the error.
 */
using System.Collections.Generic;
using UnityEngine;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The player's information screen; its screen type picks the user panel or the spinboard list,
/// where boards are crafted, levelled up and equipped.
/// </summary>
public class UIUserInformationView : UIBase
{
    /// <summary>
    /// Values match the int passed to Display; any other value hides both panels.
    /// </summary>
    public enum ScreenType
    {
        userInformation,
        spinboardList,
    }

    [SerializeField] private GameObject m_objectUserInformation;
    [SerializeField] private GameObject m_objectSpinboardList;
    [SerializeField] private UISpinboardCell m_spinboardCellTemplate;

    /// <summary>
    /// Cells cloned so far, reused in data order on each redraw.
    /// </summary>
    private readonly List<UISpinboardCell> m_spinboardCells = new List<UISpinboardCell>();

    public override void Initialize()
    {
        m_isInitialized = true;
        m_spinboardCellTemplate.Display(false);
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    public override void Display(int type = 0)
    {
        base.Display(type);
        m_objectUserInformation.SetActive(type == (int)ScreenType.userInformation);
        m_objectSpinboardList.SetActive(type == (int)ScreenType.spinboardList);
        if (type == (int)ScreenType.spinboardList)
        {
            drawSpinboards();
        }
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kUserInformation;
    }

    public void OnClickCloseButton()
    {
        Close();
    }

    /// <summary>
    /// One cell per board in the data, with the player's board of that kind when owned.
    /// </summary>
    private void drawSpinboards()
    {
        // Cells pair with data entries by position, so the cell index follows the dictionary's
        // enumeration order.
        int index = 0;
        foreach (KeyValuePair<int, SpinboardData> pair in TMonoSingleton<LogicDataManager>.Instance.SpinboardDataStorage.SpinboardDataDict)
        {
            if (m_spinboardCells.Count <= index)
            {
                UISpinboardCell cell = InstantiationHelper.Instantiate<UISpinboardCell>(m_spinboardCellTemplate.gameObject, m_spinboardCellTemplate.transform.parent, false);
                // Handlers are wired only when a cell is created, so reused cells keep the ones
                // they already have.
                cell.SetButtonEvents(onClickCraftButton, onClickLevelUpButton, onClickEquipButton);
                m_spinboardCells.Add(cell);
            }
            m_spinboardCells[index].Display(true);
            // The owned board of this kind, if any, comes from the player's spinboard bag.
            m_spinboardCells[index].SetSpinboard(index, pair.Key, pair.Value.spinboardLevelDataDict, TMonoSingleton<UserManager>.Instance.UserSpinboardBag.FindSpinboardInfo(pair.Key));
            ++index;
        }
    }

    private void onClickCraftButton(int dataId, SpinboardLevelData levelData)
    {
        // Crafting makes the board at the level value BoardType.BASIC, so that level's costs are
        // the ones checked.
        if (!hasCost(dataId, (int)BoardType.BASIC))
        {
            return;
        }
        TMonoSingleton<UserManager>.Instance.UserSpinboardBag.RequestUnlockSpinboard(dataId, (int)BoardType.BASIC, (string error) => requestDone("RequestUnlockSpinboard", error));
    }

    private void onClickLevelUpButton(int dataId, SpinboardLevelData levelData, SpinboardInfo spinboardInfo)
    {
        // Levelling up is checked against the next level's data: an owned level 2 checks level 3.
        if (!hasCost(dataId, spinboardInfo.level + 1))
        {
            return;
        }
        TMonoSingleton<UserManager>.Instance.UserSpinboardBag.RequestUnlockSpinboard(dataId, spinboardInfo.level + 1, (string error) => requestDone("RequestUnlockSpinboard", error));
    }

    private void onClickEquipButton(int dataId, SpinboardLevelData levelData, SpinboardInfo spinboardInfo)
    {
        TMonoSingleton<UserManager>.Instance.UserSpinboardBag.RequestEquipSpinboard(spinboardInfo.spinboardId, (string error) => requestDone("RequestEquipSpinboard", error));
    }

    /// <summary>
    /// A board's level is made with its gold cost and materials; when one is short the player is told
    /// and nothing is sent.
    /// </summary>
    private bool hasCost(int dataId, int level)
    {
        SpinboardLevelData levelData = TMonoSingleton<LogicDataManager>.Instance.SpinboardDataStorage.SpinboardDataDict[dataId].spinboardLevelDataDict[level];
        // Gold is checked only when cost_type is 0. For example, a cost of 500 with 300 gold gives
        // false.
        bool enough = levelData.cost_type != 0 || TMonoSingleton<UserManager>.Instance.IsEnoughResource(levelData.cost, CurrencyType.kGold);
        foreach (System.Tuple<int, int> material in levelData.materialList)
        {
            // Find returns the first inventory entry with the material's id, or null when none is
            // owned.
            ItemInfo owned = TMonoSingleton<UserManager>.Instance.ItemBag.InventoryItems.Find(item => item.dataId == material.Item1);
            // &= keeps any earlier shortage, and a material id of 0 counts as met. Needing 3 of
            // item 12 while owning 2 makes the result false.
            enough &= material.Item1 == 0 || (owned != null && owned.count >= material.Item2);
        }
        if (!enough)
        {
            // When gold is enough, or is not checked, the shortage must be in materials, so the
            // material message is chosen; otherwise the gold message is.
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(
                levelData.cost_type != 0 || TMonoSingleton<UserManager>.Instance.IsEnoughResource(levelData.cost, CurrencyType.kGold) ? "message_notenoughmaterial" : "message_notenoughgold"));
        }
        return enough;
    }

    private void requestDone(string request, string error)
    {
        if (string.IsNullOrEmpty(error))
        {
            // Redraws after success so the cells pick up the changed board from the player's bag.
            drawSpinboards();
        }
        else
        {
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("{0} failed...\n({1})", request, error), false);
        }
    }
}
