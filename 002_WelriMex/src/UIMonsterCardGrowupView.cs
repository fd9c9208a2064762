/*
 * Builds the growth preview shown before experience is fed to a monster card. SetTargetMonsterCard
 * shows the card at the level it would reach and the exp bar's end point. For each stat it shows
 * the current value next to the signed change, read from the status table row for that level.
 * SetMaterialMonsterCards fills the material slots and prices the button from them, and
 * SetExpItems shows a count for each exp item used. UpdateBackgroundRectTransform sizes the
 * background from how many of both are showing; it reads the material list and the items' active
 * state, so the other two calls must run before it.
 */
using PelbeLor.Library;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIMonsterCardGrowupView : MonoBehaviour
{
  [SerializeField]
  private UIMonsterCardSlot m_monsterCardSlot;
  [SerializeField]
  private Text m_textName;
  [SerializeField]
  private Text m_textNameShadow;
  [SerializeField]
  private Slider m_sliderExp;
  [SerializeField]
  private Text m_textExp;
  [SerializeField]
  private Text m_textExpShadow;
  [SerializeField]
  private Text m_textCurrentAttack;
  [SerializeField]
  private Text m_textCurrentAttackShadow;
  [SerializeField]
  private Text m_textAdjustAttack;
  [SerializeField]
  private Text m_textAdjustAttackShadow;
  [SerializeField]
  private Text m_textCurrentDefence;
  [SerializeField]
  private Text m_textCurrentDefenceShadow;
  [SerializeField]
  private Text m_textAdjustDefence;
  [SerializeField]
  private Text m_textAdjustDefenceShadow;
  [SerializeField]
  private Text m_textCurrentHealth;
  [SerializeField]
  private Text m_textCurrentHealthShadow;
  [SerializeField]
  private Text m_textAdjustHealth;
  [SerializeField]
  private Text m_textAdjustHealthShadow;
  private ClientMonsterCard m_targetMonsterCard;
  [SerializeField]
  private List<UIMonsterCardSlot> m_materialMonsterCardSlots;
  private List<ClientMonsterCard> m_materialMonsterCards;
  [SerializeField]
  private List<GameObject> m_objectListExpItems;
  [SerializeField]
  private List<Text> m_textListexpItemCount;
  [SerializeField]
  private List<Text> m_textListexpItemCountShadow;
  [SerializeField]
  private RectTransform m_rectTransformBackground;
  [SerializeField]
  private PurchaseButton m_growupButton;
  [SerializeField]
  private Text m_textDescription;

  public void Display(bool display)
  {
    this.gameObject.SetActive(display);
  }

  public ClientMonsterCard GetTargetMonsterCard()
  {
    return this.m_targetMonsterCard;
  }

  public void SetTargetMonsterCard(ClientMonsterCard monsterCard, float addLevel)
  {
    this.m_targetMonsterCard = monsterCard;
    this.m_monsterCardSlot.SetMonsterCard(monsterCard, false);
    this.m_monsterCardSlot.SetSelectSlotEvent(0, null);
    // The whole part of addLevel is the number of levels gained: level 4 with 1.6 previews level
    // 5, with the bar at 60%.
    int resultLevel = monsterCard.Level + (int) addLevel;
    this.m_monsterCardSlot.SetLevel(resultLevel);
    this.setNameText(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(monsterCard.Data.name));
    int maxLevel = monsterCard.GradeData.max_level;
    MonsterCardStatusData monsterCardStatusData = TMonoSingleton<LogicDataManager>.Instance.MonsterCardStatusDataStorage.MonsterCardStatusDataDict[resultLevel];
    // At the grade's max level the bar is drawn full instead of at the fractional remainder.
    if (resultLevel == maxLevel)
    {
      this.setExp(1f);
    }
    else
    {
      int num = (int) monsterCardStatusData.value[monsterCard.GradeData.exp_table];
      this.setExp(addLevel % 1f);
    }
    this.setAttackStat(monsterCard.OriAttack, monsterCardStatusData.value[monsterCard.GradeData.atk_table]);
    this.setDefenceStat(monsterCard.OriDefence, monsterCardStatusData.value[monsterCard.GradeData.def_table]);
    this.setHealthStat(monsterCard.OriHealth, monsterCardStatusData.value[monsterCard.GradeData.life_table]);
    this.setDescription(string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_monstercardgrowupdescription"), TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(monsterCard.Data.name), resultLevel));
  }

  private void setNameText(string name)
  {
    this.m_textName.text = name;
    this.m_textNameShadow.text = name;
  }

  private void setExp(float per)
  {
    this.m_sliderExp.value = per;
    string str = string.Format("{0}%", (int) (per * 100f));
    this.m_textExp.text = str;
    this.m_textExpShadow.text = str;
  }

  private void setAttackStat(float stat, float resultStat)
  {
    this.m_textCurrentAttack.text = stat.ToString("n0");
    this.m_textCurrentAttackShadow.text = stat.ToString("n0");
    float num = resultStat - stat;
    // A positive change is blue with a leading plus; zero or a negative change is red, and the
    // minus sign comes from the number itself. A stat of 100 with a result of 112.4 gives "+12",
    // and 100 with 95 gives "-5".
    string str = num <= 0f ? string.Format("<color=#FF1C10FF>{0:n0}</color>", num) : string.Format("<color=#0FAEFCFF>+{0:n0}</color>", num);
    this.m_textAdjustAttack.text = str;
    this.m_textAdjustAttackShadow.text = str;
  }

  private void setDefenceStat(float stat, float resultStat)
  {
    this.m_textCurrentDefence.text = stat.ToString("n0");
    this.m_textCurrentDefenceShadow.text = stat.ToString("n0");
    float num = resultStat - stat;
    string str = num <= 0f ? string.Format("<color=#FF1C10FF>{0:n0}</color>", num) : string.Format("<color=#0FAEFCFF>+{0:n0}</color>", num);
    this.m_textAdjustDefence.text = str;
    this.m_textAdjustDefenceShadow.text = str;
  }

  private void setHealthStat(float stat, float resultStat)
  {
    this.m_textCurrentHealth.text = stat.ToString("n0");
    this.m_textCurrentHealthShadow.text = stat.ToString("n0");
    float num = resultStat - stat;
    string str = num <= 0f ? string.Format("<color=#FF1C10FF>{0:n0}</color>", num) : string.Format("<color=#0FAEFCFF>+{0:n0}</color>", num);
    this.m_textAdjustHealth.text = str;
    this.m_textAdjustHealthShadow.text = str;
  }

  public List<ClientMonsterCard> GetMaterialMonsterCards()
  {
    return this.m_materialMonsterCards;
  }

  /// <summary>
  /// The list is kept by reference. Slots past the end of the list are hidden, so an empty list
  /// hides every slot and sets a price of 0.
  /// </summary>
  public void SetMaterialMonsterCards(List<ClientMonsterCard> materialMonsterCards)
  {
    this.m_materialMonsterCards = materialMonsterCards;
    for (int index = 0; index < this.m_materialMonsterCardSlots.Count; ++index)
    {
      if (index < materialMonsterCards.Count)
      {
        this.m_materialMonsterCardSlots[index].gameObject.SetActive(true);
        this.m_materialMonsterCardSlots[index].SetMonsterCard(materialMonsterCards[index], false);
        // Each slot receives its own index for selection events.
        this.m_materialMonsterCardSlots[index].SetSelectSlotEvent(index, null);
      }
      else
        this.m_materialMonsterCardSlots[index].gameObject.SetActive(false);
    }
    this.updateGrowupButton();
  }

  /// <summary>
  /// Entries are matched by index. A count of 0 or less hides the entry, array indexes past the
  /// item list are ignored, and items past the array's length keep their earlier state. Both count
  /// text lists must be at least as long as each index that is shown.
  /// </summary>
  public void SetExpItems(int[] itemCountArray)
  {
    for (int index = 0; index < itemCountArray.Length; ++index)
    {
      if (index < this.m_objectListExpItems.Count)
      {
        if (itemCountArray[index] > 0)
        {
          this.m_textListexpItemCount[index].text = itemCountArray[index].ToString();
          this.m_textListexpItemCountShadow[index].text = itemCountArray[index].ToString();
          this.m_objectListExpItems[index].SetActive(true);
        }
        else
          this.m_objectListExpItems[index].SetActive(false);
      }
    }
  }

  public void UpdateBackgroundRectTransform()
  {
    int num = 0;
    for (int index = 0; index < this.m_objectListExpItems.Count; ++index)
    {
      if (this.m_objectListExpItems[index].activeSelf)
        ++num;
    }
    // Active items plus material cards decide the layout: 3 items and 3 cards give 6, which is
    // more than 5, so the taller background is used.
    int num1 = num + this.m_materialMonsterCards.Count;
    if (num1 > 5)
    {
      this.m_rectTransformBackground.sizeDelta = new Vector2(this.m_rectTransformBackground.sizeDelta.x, 725.5f);
      this.m_rectTransformBackground.anchoredPosition = new Vector2(this.m_rectTransformBackground.anchoredPosition.x, -60f);
    }
    else
    {
      this.m_rectTransformBackground.sizeDelta = new Vector2(this.m_rectTransformBackground.sizeDelta.x, 624.4f);
      this.m_rectTransformBackground.anchoredPosition = new Vector2(this.m_rectTransformBackground.anchoredPosition.x, -10.3f);
    }
  }

  private void updateGrowupButton()
  {
    int num = 0;
    // The price is the sum of each material card's feed_gold from its own grade data: two cards at
    // 100 and 250 give 350.
    for (int index = 0; index < this.m_materialMonsterCards.Count; ++index)
      num += this.m_materialMonsterCards[index].GradeData.feed_gold;
    this.m_growupButton.SetPrice(num);
    this.m_growupButton.SetDescription(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_levelup"));
  }

  private void setDescription(string description)
  {
    this.m_textDescription.text = description;
  }
}
