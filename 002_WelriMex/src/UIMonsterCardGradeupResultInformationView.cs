/*
 * Plays the reveal after a monster card's grade has gone up. SetInformationView first fills the
 * panel with the card's state one grade lower, derived from a copy, and hides every highlight
 * animator. StartEffect then runs a coroutine that turns on each animator in turn and swaps in the
 * new value for the cost, each newly gained skill and the three stats. The coroutine reads the two
 * card references stored during setup, so SetInformationView must run before StartEffect.
 * isStartEnd stays false from setup until the coroutine's last step.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIMonsterCardGradeupResultInformationView : MonoBehaviour
{
  [SerializeField]
  private Animator m_costUpAnimator;
  [SerializeField]
  private Animator m_leaderSkillAnimator;
  [SerializeField]
  private Animator m_passiveSkillAnimator;
  [SerializeField]
  private Animator m_activeSkillAnimator;
  [SerializeField]
  private Animator m_attackAnimator;
  [SerializeField]
  private Animator m_defenceAnimator;
  [SerializeField]
  private Animator m_healthAnimator;
  [SerializeField]
  private Text m_textMonsterName;
  [SerializeField]
  private Image m_imageSymbol;
  [SerializeField]
  private List<Sprite> m_spriteListSymbol;
  [SerializeField]
  private Text m_textCost;
  [SerializeField]
  private Image m_imageEquipment;
  [SerializeField]
  private Image m_imageEquipmentGrade;
  [SerializeField]
  private List<Sprite> m_spriteListEquipmentGrade;
  [SerializeField]
  private Image m_imageLeaderSkill;
  [SerializeField]
  private Image m_imagePassiveSkill;
  [SerializeField]
  private Image m_imageActiveSkill;
  [SerializeField]
  private Text m_textStatusAttack;
  [SerializeField]
  private Text m_textStatusDefence;
  [SerializeField]
  private Text m_textStatusHealth;
  private GameObject m_objectMonster;
  /// <summary>
  /// Copy of the result card with its grade lowered by one; these "before" values are shown until
  /// the effect replaces them.
  /// </summary>
  private ClientMonsterCard m_resultBeforeMonsterCard;
  /// <summary>
  /// The card as passed in, holding the graded-up values that the effect reveals.
  /// </summary>
  private ClientMonsterCard m_resultMonsterCard;
  public bool isStartEnd;

  public void SetInformationView(ClientMonsterCard monsterCard)
  {
    this.m_resultMonsterCard = monsterCard;
    // ChangeGrade is applied to the CopyTo result rather than to m_resultMonsterCard, whose values
    // the coroutine shows later.
    this.m_resultBeforeMonsterCard = this.m_resultMonsterCard.CopyTo();
    this.m_resultBeforeMonsterCard.ChangeGrade(this.m_resultMonsterCard.Grade - 1);
    this.m_textMonsterName.text = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(monsterCard.Data.name);
    // Symbol values are 1-based: symbol 1 selects the first sprite, and a symbol of 0 or one above
    // the list's count throws.
    this.m_imageSymbol.EnableSprite(this.m_spriteListSymbol[this.m_resultMonsterCard.Data.symbol - 1], true, 0.7f, 1f);
    // Cost starts at the before value; the coroutine writes the new cost 0.02 s after the cost
    // animator turns on.
    this.m_textCost.text = this.m_resultBeforeMonsterCard.CardCost.ToString();
    if (this.m_resultMonsterCard.Equipment != null)
    {
      EquipmentData equipmentData = TMonoSingleton<LogicDataManager>.Instance.EquipmentDataStorage.EquipmentDataDict[(int) this.m_resultMonsterCard.Equipment.DataId];
      this.m_imageEquipment.EnableSprite(CommonDCUILogic.GetItemResourcePath(equipmentData.resource), true, 0.5f, 1f);
      // Equipment grade is 1-based like the symbol: grade 1 selects the first sprite in the list.
      this.m_imageEquipmentGrade.EnableSprite(this.m_spriteListEquipmentGrade[this.m_resultMonsterCard.Equipment.EquipmentData.grade - 1], true, 0.7f, 1f);
    }
    // A skill slot gets an icon here only if the before card already had that skill, and the icon
    // name is looked up by the result card's skill id. A skill gained by the grade-up starts empty
    // and is filled in by the coroutine.
    if (this.m_resultBeforeMonsterCard.skillLeader != null)
    {
      string icon = TMonoSingleton<LogicDataManager>.Instance.SkillLeaderDataStorage.SkillLeaderDataDict[this.m_resultMonsterCard.skillLeader.GetSkillId()].icon;
      this.setLeaderSkill(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", icon)));
    }
    else
      this.setLeaderSkill((Sprite) null);
    if (this.m_resultBeforeMonsterCard.skillPassive != null)
    {
      string icon = TMonoSingleton<LogicDataManager>.Instance.SkillPassiveDataStorage.SkillPassiveDataDict[this.m_resultMonsterCard.skillPassive.GetSkillId()].icon;
      this.setPassiveSkill(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", icon)));
    }
    else
      this.setPassiveSkill((Sprite) null);
    if (this.m_resultBeforeMonsterCard.skillActive != null)
    {
      string icon = TMonoSingleton<LogicDataManager>.Instance.SkillActiveDataStorage.SkillActiveDataDict[this.m_resultMonsterCard.skillActive.GetSkillId()].icon;
      this.setActiveSkill(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", icon)));
    }
    else
      this.setActiveSkill((Sprite) null);
    // The stats are cast to int, so any fractional part is dropped: 12.9 shows as 12.
    this.setStatus(this.m_textStatusAttack, (int) this.m_resultBeforeMonsterCard.Attack);
    this.setStatus(this.m_textStatusDefence, (int) this.m_resultBeforeMonsterCard.Defence);
    this.setStatus(this.m_textStatusHealth, (int) this.m_resultBeforeMonsterCard.Health);
    // Every animator starts hidden, so each highlight plays only when the coroutine activates its
    // object.
    this.m_costUpAnimator.gameObject.SetActive(false);
    this.m_leaderSkillAnimator.gameObject.SetActive(false);
    this.m_passiveSkillAnimator.gameObject.SetActive(false);
    this.m_activeSkillAnimator.gameObject.SetActive(false);
    this.m_attackAnimator.gameObject.SetActive(false);
    this.m_defenceAnimator.gameObject.SetActive(false);
    this.m_healthAnimator.gameObject.SetActive(false);
    // Cleared here and set at the end of the effect, so a caller polling this flag waits until the
    // animation has finished.
    this.isStartEnd = false;
  }

  public void StartEffect()
  {
    // The coroutine is started by its name as a string, so renaming StartEffectCouroutine breaks
    // this call without a compile error.
    this.StartCoroutine("StartEffectCouroutine");
  }

  /// <summary>
  /// Timing: the cost step takes 0.17 s, each newly gained skill 0.36 s and each stat 0.32 s. With
  /// no new skills the run lasts about 1.13 s, and with all three about 2.21 s, plus frame rounding
  /// on each wait.
  /// </summary>
  private IEnumerator StartEffectCouroutine()
  {
    this.m_costUpAnimator.gameObject.SetActive(true);
    yield return new WaitForSeconds(0.02f);
    this.m_textCost.text = this.m_resultMonsterCard.CardCost.ToString();
    yield return new WaitForSeconds(0.15f);
    // Only a skill slot that was empty before and filled after is animated; a skill kept across
    // the grade keeps the icon set during setup and adds no wait.
    if (this.m_resultBeforeMonsterCard.skillLeader == null && this.m_resultMonsterCard.skillLeader != null)
    {
      this.m_leaderSkillAnimator.gameObject.SetActive(true);
      yield return new WaitForSeconds(0.04f);
      string iconName = TMonoSingleton<LogicDataManager>.Instance.SkillLeaderDataStorage.SkillLeaderDataDict[this.m_resultMonsterCard.skillLeader.GetSkillId()].icon;
      this.setLeaderSkill(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", iconName)));
      yield return new WaitForSeconds(0.32f);
    }
    if (this.m_resultBeforeMonsterCard.skillPassive == null && this.m_resultMonsterCard.skillPassive != null)
    {
      this.m_passiveSkillAnimator.gameObject.SetActive(true);
      yield return new WaitForSeconds(0.04f);
      string iconName = TMonoSingleton<LogicDataManager>.Instance.SkillPassiveDataStorage.SkillPassiveDataDict[this.m_resultMonsterCard.skillPassive.GetSkillId()].icon;
      this.setPassiveSkill(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", iconName)));
      yield return new WaitForSeconds(0.32f);
    }
    if (this.m_resultBeforeMonsterCard.skillActive == null && this.m_resultMonsterCard.skillActive != null)
    {
      this.m_activeSkillAnimator.gameObject.SetActive(true);
      yield return new WaitForSeconds(0.04f);
      string iconName = TMonoSingleton<LogicDataManager>.Instance.SkillActiveDataStorage.SkillActiveDataDict[this.m_resultMonsterCard.skillActive.GetSkillId()].icon;
      this.setActiveSkill(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", iconName)));
      yield return new WaitForSeconds(0.32f);
    }
    // Each stat text changes in the same frame its animator turns on, followed by a 0.32 s pause
    // before the next stat.
    this.setStatus(this.m_textStatusAttack, (int) this.m_resultMonsterCard.Attack);
    this.m_attackAnimator.gameObject.SetActive(true);
    yield return new WaitForSeconds(0.32f);
    this.setStatus(this.m_textStatusDefence, (int) this.m_resultMonsterCard.Defence);
    this.m_defenceAnimator.gameObject.SetActive(true);
    yield return new WaitForSeconds(0.32f);
    this.setStatus(this.m_textStatusHealth, (int) this.m_resultMonsterCard.Health);
    this.m_healthAnimator.gameObject.SetActive(true);
    yield return new WaitForSeconds(0.32f);
    // The animators are switched off before isStartEnd is set, so a caller that sees the flag as
    // true finds them all inactive.
    this.m_costUpAnimator.gameObject.SetActive(false);
    this.m_leaderSkillAnimator.gameObject.SetActive(false);
    this.m_passiveSkillAnimator.gameObject.SetActive(false);
    this.m_activeSkillAnimator.gameObject.SetActive(false);
    this.m_attackAnimator.gameObject.SetActive(false);
    this.m_defenceAnimator.gameObject.SetActive(false);
    this.m_healthAnimator.gameObject.SetActive(false);
    this.isStartEnd = true;
  }

  private void setLeaderSkill(Sprite sprite)
  {
    this.m_imageLeaderSkill.EnableSprite(sprite, false, 1f, 1f);
  }

  private void setPassiveSkill(Sprite sprite)
  {
    this.m_imagePassiveSkill.EnableSprite(sprite, false, 1f, 1f);
  }

  private void setActiveSkill(Sprite sprite)
  {
    this.m_imageActiveSkill.EnableSprite(sprite, false, 1f, 1f);
  }

  /// <summary>
  /// Shared by setup and the coroutine, so the before and after values are formatted the same way.
  /// </summary>
  private void setStatus(Text text, int pow)
  {
    text.text = pow.ToString();
  }
}
