/*
 * Prepares the grade-up screen before the upgrade is confirmed. SetTargetMonsterCard shows the
 * chosen card next to a preview made by grading up a copy, and SetMaterialMonsterCard shows the
 * material card and sets the button's gold price. The price is read from the target card, so
 * SetTargetMonsterCard must be called before SetMaterialMonsterCard.
 */
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class UIMonsterCardGradeupView : MonoBehaviour
{
  [SerializeField]
  private UIMonsterCardSlot m_monsterCardSlot;
  [SerializeField]
  private UIMonsterCardSlot m_resultMonsterCardSlot;
  private ClientMonsterCard m_targetMonsterCard;
  [SerializeField]
  private UIMonsterCardSlot m_materialMonsterCardSlot;
  private ClientMonsterCard m_materialMonsterCard;
  [SerializeField]
  private PurchaseButton m_gradeupButton;
  [SerializeField]
  private Text m_textGradeupDescription;

  public void Display(bool display)
  {
    this.gameObject.SetActive(display);
  }

  public ClientMonsterCard GetTargetMonsterCard()
  {
    return this.m_targetMonsterCard;
  }

  public void SetTargetMonsterCard(ClientMonsterCard monsterCard)
  {
    this.m_targetMonsterCard = monsterCard;
    // The preview grade-up runs on the CopyTo result, so m_targetMonsterCard stays at its current
    // grade.
    ClientMonsterCard monsterCard1 = monsterCard.CopyTo();
    monsterCard1.GradeUp();
    this.m_monsterCardSlot.SetMonsterCard(monsterCard, false);
    this.m_monsterCardSlot.SetSelectSlotEvent(0, null);
    this.m_resultMonsterCardSlot.SetMonsterCard(monsterCard1, false);
    this.m_resultMonsterCardSlot.SetSelectSlotEvent(0, null);
    // The description's second argument is the grade after the upgrade: a grade-2 card passes 3.
    this.m_textGradeupDescription.text = string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_monstercardgradeupdescription"), TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(monsterCard.Data.name), (monsterCard.Grade + 1));
  }

  public ClientMonsterCard GetMaterialMonsterCard()
  {
    return this.m_materialMonsterCard;
  }

  public void SetMaterialMonsterCard(ClientMonsterCard materialMonsterCard)
  {
    this.m_materialMonsterCard = materialMonsterCard;
    this.m_materialMonsterCardSlot.gameObject.SetActive(true);
    this.m_materialMonsterCardSlot.SetMonsterCard(this.m_materialMonsterCard, false);
    this.m_materialMonsterCardSlot.SetSelectSlotEvent(0, null);
    this.updateGradeupButton();
  }

  private void updateGradeupButton()
  {
    // The cost comes from the target card's current grade data, not from the material card.
    int gradeUpGold = this.m_targetMonsterCard.GradeData.grade_up_gold;
    this.m_gradeupButton.SetPrice(gradeUpGold);
    this.m_gradeupButton.SetDescription(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_upgrade"));
  }
}
