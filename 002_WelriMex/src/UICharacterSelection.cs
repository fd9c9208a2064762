/*
 * Drives the character selection screen in one of two modes, set by m_isFirstSelectionUI. In
 * first-pick mode only characters flagged free can be chosen. In change mode owned characters can
 * be selected and the others offer purchase buttons. Initailize caches each slot's components,
 * fills the slots from the character data dictionary and selects a default slot.
 * OnClickCharacterSlot then records the chosen index and data id, fills the name, skill and story
 * texts, picks the select or purchase buttons and shows a lobby model, which is created on first
 * use and cached by data id. The purchase buttons open the currency shop with Refresh as the
 * callback; Refresh refills the slots and re-applies the current selection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

using WelriMex.Logic;
using DCClient.Data;

using PelbeLor.Library;
using DCProtobuf;

public class UICharacterSelection : MonoBehaviour
{
    /// <summary>
    /// True gives first-pick mode: currency hidden, slots enabled by the free flag and no purchase
    /// buttons. False gives change mode: slots enabled by ownership.
    /// </summary>
    [SerializeField] bool m_isFirstSelectionUI;


    /// <summary>
    /// Slot position in m_characterSlots, not a data id; Refresh re-selects this index.
    /// </summary>
    int m_currentSelectedIndex;


    /// <summary>
    /// Indexed by data id minus one, so data id 1 uses the first parent; an id above the list count
    /// throws when its model is first shown.
    /// </summary>
    [SerializeField] List<Transform> m_characterObjectsParents;
    /// <summary>
    /// Models are only ever added here, so each data id is instantiated at most once per component.
    /// </summary>
    Dictionary<int, GameObject> m_characterObjects = new Dictionary<int, GameObject>();


    [SerializeField] GameObject m_currencyObjectParent;
    [SerializeField] Text m_goldText;
    [SerializeField] Text m_cashText;


    /// <summary>
    /// Slots receive dictionary entries in key enumeration order, so a slot's position need not
    /// equal its data id.
    /// </summary>
    [SerializeField] List<UICharacterSelectionCharacterSlot> m_characterSlots;


    /// <summary>
    /// Data id of the selected slot, read by GetCurrentCharacterDataId and passed to the shop
    /// popup.
    /// </summary>
    int m_currentCharacterDataId;


    [SerializeField] Text m_characterName;
    [SerializeField] Text m_characterDescription;
    [SerializeField] Text m_specialSkillDescription;
    [SerializeField] Text m_characterStory;


    [SerializeField] GameObject m_enableObjectRect;
    [SerializeField] GameObject m_disableObjectParent;
    [SerializeField] ButtonController m_purchaseButtonGold;
    [SerializeField] ButtonController m_purchaseButtonCash;
    [SerializeField] Sprite m_enableGoldSprite;
    [SerializeField] Sprite m_disableGoldSprite;
    [SerializeField] Image m_goldIcon;
    [SerializeField] Text m_goldPrice;
    [SerializeField] Text m_goldPriceShadow;
    [SerializeField] Text m_cashPrice;
    [SerializeField] Text m_cashPriceShadow;
    [SerializeField] Text m_unlockLevel;
    [SerializeField] Text m_unlockLevelShadow;

    [SerializeField] ButtonController m_selectButton;
    [SerializeField] Text m_selectButtonName;


    /// <summary>
    /// Must run before Refresh or any click, because the slot components cached here are written by
    /// SetCharacterData and EnableSlot/DisableSlot.
    /// </summary>
    public void Initailize()
    {
        initializeCharacterSlots();


        displayCurrencyObject(!m_isFirstSelectionUI);


        // The default index 2 requires at least three slots.
        if (m_isFirstSelectionUI)
        {
            // 최초 선택 UI인 경우 세 번째 슬롯을 기본값으로 함.
            m_currentSelectedIndex = 2;
            // isRefresh true is needed here because m_currentSelectedIndex already equals the
            // index, so the same-index early return would skip the whole update.
            OnClickCharacterSlot(m_currentSelectedIndex, true);
        }
        else
        {
            int currentSelectionIndex = 0;

            // The equipped character is looked up from the user property; if it isn't found, or no
            // slot holds its data id, slot 0 is selected.
            ClientCharacter currentCharacter = UserManager.Instance.CharacterBag.FindCharacter(UserManager.Instance.UserProperty.gameCharacter);
            if (null == currentCharacter)
            {
                currentSelectionIndex = 0;
            }
            else
            {
                for (int i = 0; i < m_characterSlots.Count; ++i)
                {
                    if ((long)currentCharacter.DataId == m_characterSlots[i].GetDataId())
                    {
                        currentSelectionIndex = i;
                        break;
                    }
                }
            }

            // 캐릭터 변경 UI인 경우는 현재 장착 중인 캐릭터로 초기화 함.
            OnClickCharacterSlot(currentSelectionIndex, true);
        }
    }


    /// <summary>
    /// Re-reads slot data and ownership, for example after a shop purchase, and re-applies the
    /// stored index with isRefresh true so the unchanged index isn't skipped.
    /// </summary>
    public void Refresh()
    {
        setCharacterSlots();


        displayCurrencyObject(!m_isFirstSelectionUI);


        OnClickCharacterSlot(m_currentSelectedIndex, true);
    }


    /// <summary>
    /// Hides every cached model, then shows the one for dataId, creating it when absent; a newly
    /// created model is the only one left active.
    /// </summary>
    void displayCharacter(int dataId)
    {
        foreach (var key in m_characterObjects.Keys)
        {
            m_characterObjects[key].SetActive(false);
        }


        if (m_characterObjects.ContainsKey(dataId))
        {
            m_characterObjects[dataId].SetActive(true);
        }
        else
        {
            generateCharacter(dataId, m_characterObjectsParents[dataId-1]);
        }
    }

    /// <summary>
    /// characterNumber is a data id, and the prefab name uses the id minus one: data id 3 loads
    /// "Lobby_Char2" from the "character" bundle.
    /// </summary>
    void generateCharacter(int characterNumber, Transform parent)
    {
        string characterPrefabName = string.Format("Lobby_Char{0}", characterNumber - 1);
        var obj = TMonoSingleton<AssetBundleDownLoader>.Instance.GetAsset<GameObject>("character", characterPrefabName);
        var go = InstantiationHelper.Instantiate(obj, parent, true);


        // The new model is pushed to the sorting manager with a minimum order set first, and the
        // manager is initialized after the push so the model is included.
        TMonoSingleton<SpriteSortingManager>.Instance.SetMinimumSortingOrder(161);
        TMonoSingleton<SpriteSortingManager>.Instance.PushEnd(go, SpriteSortingManager.SortingType.kZ);


        TMonoSingleton<SpriteSortingManager>.Instance.Initialize();


        // Add throws on a duplicate key, but displayCharacter calls this only when the key is
        // absent.
        m_characterObjects.Add(characterNumber, go);
    }

    /// <summary>
    /// Depth-first walk that adds the Renderer of go and of each descendant to the given list and
    /// returns that same list.
    /// </summary>
    List<Renderer> getCharacterRenderersRecursively(GameObject go, List<Renderer> renderers)
    {
        var renderer = go.GetComponent<Renderer>();
        if (null != renderer)
        {
            renderers.Add(renderer);
        }


        // Enumerating a Transform yields its direct children as object, hence the cast.
        foreach (var tr in go.transform)
        {
            var childTransform = tr as Transform;
            if (null == childTransform)
            {
                continue;
            }


            var childGameObject = childTransform.gameObject;
            getCharacterRenderersRecursively(childGameObject, renderers);
        }


        return renderers;
    }


    public void SetUserGold(int gold)
    {
        // "n0" gives group separators and no decimals, so 1234567 becomes "1,234,567" in a culture
        // that uses commas.
        m_goldText.text = gold.ToString("n0");
    }

    public void SetUserCash(int cash)
    {
        m_cashText.text = cash.ToString("n0");
    }

    void displayCurrencyObject(bool display)
    {
        m_currencyObjectParent.SetActive(display);
    }


    /// <summary>
    /// Each slot must cache its components before setCharacterSlots writes into them.
    /// </summary>
    void initializeCharacterSlots()
    {
        for (int i = 0; i < m_characterSlots.Count; ++i)
        {
            m_characterSlots[i].Initialize();
        }


        setCharacterSlots();
    }

    /// <summary>
    /// Stops when slots run out: with 5 entries and 4 slots the fifth entry is skipped; with fewer
    /// entries, the extra slots keep their earlier contents.
    /// </summary>
    void setCharacterSlots()
    {
        var logicDataManager = TMonoSingleton<LogicDataManager>.Instance;
        var characterDataDict = logicDataManager.CharacterDataStorage.CharacterDataDict;


        int slotIndex = 0;
        foreach (var characterDataId in characterDataDict.Keys)
        {
            if (m_characterSlots.Count <= slotIndex)
            {
                break;
            }


            var characterData = characterDataDict[characterDataId];
            m_characterSlots[slotIndex].SetCharacterData(characterDataId, characterData);


            if (m_isFirstSelectionUI)
            {
                setCharacterSlotForFirstSelection(m_characterSlots[slotIndex]);
            }
            else
            {
                setCharacterSlotForChangeCharacter(m_characterSlots[slotIndex]);
            }



            ++slotIndex;
        }
    }

    void setCharacterSlotForFirstSelection(UICharacterSelectionCharacterSlot slot)
    {
        // free equal to 1 marks a first-pick character; any other value grays the slot and shows a
        // red notice.
        if (1 == slot.GetData().free)
        {
            // 최초 선택 UI에서 선택 가능한 캐릭터.
            slot.EnableSlot();
        }
        else
        {
            // 최초 선택 UI에서 선택 불가능한 캐릭터.
            var logicDataManager = TMonoSingleton<LogicDataManager>.Instance;
            var stringBagStorage = logicDataManager.StringBagStorage;


            var description = stringBagStorage.GetString("static_cannotselectfirstcharacter");
            slot.SetDescriptionText(description, new Color(0.97f, 0.00f, 0.00f, 1.00f));
            slot.DisableSlot();
        }
    }

    /// <summary>
    /// Ownership is decided by CharacterBag.FindCharacter on the slot's data id; unowned slots are
    /// grayed with a blue notice.
    /// </summary>
    void setCharacterSlotForChangeCharacter(UICharacterSelectionCharacterSlot slot)
    {
        var userManager = TMonoSingleton<UserManager>.Instance;
        var userCharacter = userManager.CharacterBag.FindCharacter(slot.GetDataId());


        if (null != userCharacter)
        {
            // 캐릭터 변경 UI에서 유저가 보유 중인 캐릭터.
            slot.EnableSlot();
        }
        else
        {
            // 캐릭터 변경 UI에서 유저가 보유하지 않은 캐릭터.
            var logicDataManager = TMonoSingleton<LogicDataManager>.Instance;
            var stringBagStorage = logicDataManager.StringBagStorage;


            var description = stringBagStorage.GetString("static_donothavecharacter");
            slot.SetDescriptionText(description, new Color(0.00f, 0.65f, 0.97f, 1.00f));
            slot.DisableSlot();
        }
    }


    public int GetCurrentCharacterDataId()
    {
        return m_currentCharacterDataId;
    }


    /// <summary>
    /// Click entry point: isRefresh false makes a click on the already selected slot do nothing.
    /// </summary>
    public void OnClickCharacterSlot(int index)
    {
        OnClickCharacterSlot(index, false);
    }

    public void OnClickCharacterSlot(int index, bool isRefresh)
    {
        if (false == isRefresh && m_currentSelectedIndex == index)
        {
            return;
        }



        // The sound also plays on the forced updates from Initailize and Refresh.
        TMonoSingleton<SoundManager>.Instance.PlaySFX(
            DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_itemSelect));


        m_currentSelectedIndex = index;
        m_currentCharacterDataId = m_characterSlots[index].GetDataId();


        var characterData = m_characterSlots[index].GetData();


        // 슬롯 표시.
        selectCharacterSlot(index);


        // 이름.
        var logicDataManager = TMonoSingleton<LogicDataManager>.Instance;
        var stringBagStorage = logicDataManager.StringBagStorage;

        var name = stringBagStorage.GetString(characterData.name);
        setCharacterName(name);


        // 능력 타입.
        var skillLeaderDataStorage = logicDataManager.SkillLeaderDataStorage;
        var skillLeaderDataDict = skillLeaderDataStorage.SkillLeaderDataDict;


        // One line per skill id found in SkillLeaderDataDict; ids missing from it are skipped. The
        // localized description is a format string whose {0} receives the skill value, so a value
        // of 10 is written into that place.
        var specialSkillDescription = new StringBuilder();
        for (int i = 0; i < characterData.skillList.Count; ++i)
        {
            int skillId = characterData.skillList[i];


            SkillLeaderData skillLeaderData;
            if (skillLeaderDataDict.TryGetValue(skillId, out skillLeaderData))
            {
                string descriptionString = stringBagStorage.GetString(skillLeaderData.skillDesc);
                float value = skillLeaderData.value;
                specialSkillDescription.AppendLine(string.Format(descriptionString, value));
            }
        }


        setSpecialSkillDescription(specialSkillDescription.ToString());


        // 스토리.
        var story = stringBagStorage.GetString(characterData.desc);
        setCharacterStory(story);


        // In first-pick mode the purchase buttons are hidden, and the select button is enabled
        // only for free characters.
        if (m_isFirstSelectionUI)
        {
            // 선택 가능한 캐릭터인지 표시.
            bool isFreeCharacter = (1 == characterData.free);
            checkCanSelection(isFreeCharacter);


            displayPurchaseButton(false);
            displaySelectButton(true);
        }
        else
        {
            // In change mode the select button's enabled state is not changed here, only whether
            // it is shown.
            var userManager = TMonoSingleton<UserManager>.Instance;
            var userCharacter = userManager.CharacterBag.FindCharacter(m_currentCharacterDataId);
            if (null != userCharacter)
            {
                // 유저가 보유 중인 캐릭터 표시.
                displayPurchaseButton(false);
                displaySelectButton(true);
            }
            else
            {
                // 유저가 보유 중이지 않은 캐릭터 표시.
                displaySelectButton(false);
                displayPurchaseButton(true);


                var logicDataManagerTemp = TMonoSingleton<LogicDataManager>.Instance;
                var characterDataStorage = logicDataManagerTemp.CharacterDataStorage;
                var characterDataDict = characterDataStorage.CharacterDataDict;
                // The id came from a slot filled from this same dictionary, so the lookup finds
                // the entry.
                var currentCharacterData = characterDataDict[m_currentCharacterDataId];


                setPurchaseButtons(currentCharacterData);
            }
        }

    
        // The model is shown last, after all texts and buttons are set.
        displayCharacter(m_currentCharacterDataId);
    }


    void selectCharacterSlot(int slotIndex)
    {
        for (int i = 0; i < m_characterSlots.Count; ++i)
        {
            m_characterSlots[i].IsSelected = (slotIndex == i);
        }
    }


    /// <summary>
    /// A non-free character shows the description notice and a disabled select button with gray
    /// text; a free one hides the notice and restores white text.
    /// </summary>
    void checkCanSelection(bool isFreeCharacter)
    {
        if (isFreeCharacter)
        {
            disableCharacterDescriptionText();
            enableSelectButton();
        }
        else
        {
            enableCharacterDescriptionText();
            disableSelectButton();
        }
    }


    /// <summary>
    /// Both prices are always written, but only the gold button is gated on level: at level 9 with
    /// level_limit 10 it shows "Lv.10" and is disabled. The cash button's enabled state is left
    /// unchanged.
    /// </summary>
    void setPurchaseButtons(CharacterData characterData)
    {
        setPurchaseButtonGold(characterData.gold_cost);
        setPurchaseButtonCash(characterData.cash_cost);


        var userLevel = UserManager.Instance.Level;
        if (userLevel >= characterData.level_limit)
        {
            enablePurchaseButtonGold();
        }
        else
        {
            setUnlockLevel(characterData.level_limit);
            disablePurchaseButtonGold();
        }
    }


    void setCharacterName(string name)
    {
        m_characterName.text = name;
    }

    void enableCharacterDescriptionText()
    {
        m_characterDescription.enabled = true;
    }

    void disableCharacterDescriptionText()
    {
        m_characterDescription.enabled = false;
    }

    void setSpecialSkillDescription(string description)
    {
        m_specialSkillDescription.text = description;
    }

    void setCharacterStory(string story)
    {
        m_characterStory.text = story;
    }

    /// <summary>
    /// Text and shadow get the same string so the two layers match.
    /// </summary>
    void setPurchaseButtonGold(int price)
    {
        m_goldPrice.text = price.ToString("n0");
        m_goldPriceShadow.text = price.ToString("n0");
    }

    void setUnlockLevel(int requireLevel)
    {
        string text = string.Format("Lv.{0}", requireLevel);
        m_unlockLevel.text = text;
        m_unlockLevelShadow.text = text;
    }

    void enablePurchaseButtonGold()
    {
        m_enableObjectRect.SetActive(true);
        m_goldIcon.EnableSprite(m_enableGoldSprite, true, 1f, 1f);
        m_disableObjectParent.SetActive(false);
        m_purchaseButtonGold.EnableButton();
    }

    /// <summary>
    /// Mirror of enablePurchaseButtonGold: the same objects are set to the opposite state, with the
    /// disabled gold sprite.
    /// </summary>
    void disablePurchaseButtonGold()
    {
        m_enableObjectRect.SetActive(false);
        m_goldIcon.EnableSprite(m_disableGoldSprite, true, 1f, 1f);
        m_disableObjectParent.SetActive(true);
        m_purchaseButtonGold.DisableButton();
    }

    void setPurchaseButtonCash(int price)
    {
        m_cashPrice.text = price.ToString("n0");
        m_cashPriceShadow.text = price.ToString("n0");
    }

    void displayPurchaseButton(bool display)
    {
        m_purchaseButtonGold.gameObject.SetActive(display);
        m_purchaseButtonCash.gameObject.SetActive(display);
    }

    void enableSelectButton()
    {
        m_selectButton.EnableButton();
        setSelectButtonNameColor(Color.white);
    }

    void disableSelectButton()
    {
        m_selectButton.DisableButton();
        setSelectButtonNameColor(new Color(0.76f, 0.76f, 0.76f, 1.00f));
    }

    void setSelectButtonNameColor(Color color)
    {
        m_selectButtonName.color = color;
    }

    void displaySelectButton(bool display)
    {
        m_selectButton.gameObject.SetActive(display);
    }


    /// <summary>
    /// Opens the currency popup cast to UIShopCurrency and passes the current id with Refresh as
    /// the callback, then switches to the gold character tab.
    /// </summary>
    public void OnClickPurchaseGoldButton()
    {
        UIShopCurrency uiPopup = TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency) as UIShopCurrency;
        uiPopup.SetCharacter(m_currentCharacterDataId, Refresh);
        uiPopup.OnTab((int)ShopGoodGroup.kCharacterGold);
    }

    /// <summary>
    /// Same as the gold handler but opens the cash character tab.
    /// </summary>
    public void OnClickPurchaseCashButton()
    {
        UIShopCurrency uiPopup = TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency) as UIShopCurrency;
        uiPopup.SetCharacter(m_currentCharacterDataId, Refresh);
        uiPopup.OnTab((int)ShopGoodGroup.kCharacterCash);
    }
}
