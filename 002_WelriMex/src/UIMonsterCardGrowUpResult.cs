/*
 * Animates the result of feeding experience to a monster card. SetData stores the card, its
 * starting level and the experience gain, fills the slot, name, exp bar and base stats, and looks
 * up the status row for the level the card will reach. Display(true) then hides both effects and
 * starts two coroutines at once: one fills the exp bar and raises the shown level, and the other
 * counts the three stats up to that row's values. SetData must come first, because both coroutines
 * read what it stored.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UIMonsterCardGrowUpResult : MonoBehaviour
{
  /// <summary>
  /// Status row for the target level; its value entries are indexed by the atk_table, def_table and
  /// life_table columns of the card's grade data.
  /// </summary>
  private MonsterCardStatusData resultLevelStatusData = new MonsterCardStatusData();
  private ClientMonsterCard m_monsterCard;
  [SerializeField]
  private UIMonsterCardSlot m_monsterCardslot;
  [SerializeField]
  private Slider m_sliderExp;
  [SerializeField]
  private Text m_textExp;
  [SerializeField]
  private Text m_textExpShadow;
  [SerializeField]
  private Text m_textName;
  [SerializeField]
  private Text m_textNameShadow;
  [SerializeField]
  private Text m_textAttack;
  [SerializeField]
  private Text m_textAttackShadow;
  [SerializeField]
  private Text m_textDefence;
  [SerializeField]
  private Text m_textDefenceShadow;
  [SerializeField]
  private Text m_textHealth;
  [SerializeField]
  private Text m_textHealthShadow;
  [SerializeField]
  private Animator m_portraitEffect;
  [SerializeField]
  private Animator m_expEffect;
  /// <summary>
  /// The whole part is the number of levels gained, and the fractional part is where the exp bar
  /// should end.
  /// </summary>
  private float m_addLevel;
  /// <summary>
  /// The level currently shown, raised by the exp coroutine each time the bar wraps.
  /// </summary>
  private int m_cardLevel;

  /// <summary>
  /// False only hides the panel; true also resets both effects and starts the animation, so every
  /// Display(true) replays it.
  /// </summary>
  public void Display(bool display)
  {
    this.gameObject.SetActive(display);
    if (!display)
      return;
    this.m_expEffect.gameObject.SetActive(false);
    this.m_portraitEffect.gameObject.SetActive(false);
    this.StartAnimation();
  }

  public void SetData(ClientMonsterCard card, float addLevel)
  {
    this.m_monsterCard = card;
    this.m_cardLevel = this.m_monsterCard.Level;
    this.m_addLevel = addLevel;
    this.m_monsterCardslot.SetMonsterCard(this.m_monsterCard, false);
    this.m_monsterCardslot.SetSelectSlotEvent(0, null);
    // The target level is the current level plus the whole part of addLevel: level 5 with 2.3
    // reads the row for level 7.
    int num = this.m_cardLevel + (int) addLevel;
    this.m_monsterCardslot.SetLevel(this.m_cardLevel);
    this.updateTitle(this.m_cardLevel);
    this.resultLevelStatusData = TMonoSingleton<LogicDataManager>.Instance.MonsterCardStatusDataStorage.MonsterCardStatusDataDict[num];
    // The bar starts at the card's progress toward its next level: 30 of 120 gives 0.25.
    this.setExp((float) this.m_monsterCard.Exp / (float) this.m_monsterCard.RequireExpForNextLevel);
    this.setAttackStat(this.m_monsterCard.OriAttack);
    this.setDefenceStat(this.m_monsterCard.OriDefence);
    this.setHealthStat(this.m_monsterCard.OriHealth);
  }

  private void StartAnimation()
  {
    this.StartCoroutine(this.MonsterCardExpRoutine());
    this.StartCoroutine(this.StatUpdate());
  }

  private void updateTitle(int level)
  {
    this.setNameText(string.Format("<color=#FFC502FF>Lv.{0}</color> {1}", level, TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(this.m_monsterCard.Data.name)));
  }

  private void setNameText(string name)
  {
    this.m_textName.text = name;
    this.m_textNameShadow.text = name;
  }

  private void setExp(float per)
  {
    this.m_sliderExp.value = per;
    // The percentage is truncated: 0.376 shows as 37%.
    string str = string.Format("{0}%", (int) (per * 100f));
    this.m_textExp.text = str;
    this.m_textExpShadow.text = str;
  }

  private void setAttackStat(float stat)
  {
    // "n0" rounds to a whole number with group separators: 1234.6 shows as 1,235 in an English
    // culture.
    this.m_textAttack.text = stat.ToString("n0");
    this.m_textAttackShadow.text = stat.ToString("n0");
  }

  private void setDefenceStat(float stat)
  {
    this.m_textDefence.text = stat.ToString("n0");
    this.m_textDefenceShadow.text = stat.ToString("n0");
  }

  private void setHealthStat(float stat)
  {
    this.m_textHealth.text = stat.ToString("n0");
    this.m_textHealthShadow.text = stat.ToString("n0");
  }

  private IEnumerator MonsterCardExpRoutine()
  {
    this.m_expEffect.gameObject.SetActive(true);
    this.m_expEffect.Play("UI_ExpEffect", 0, 0.0f);
    float t = Time.deltaTime;
    // The remaining fill is the target minus the bar's starting point, and the bar advances one
    // full level per second of frame time. With the bar at 0.5 and m_addLevel at 2.3, 1.8 remains,
    // so the bar wraps twice and two level-ups are shown.
    float addLevel = this.m_addLevel - this.m_sliderExp.value;
    while (addLevel > 0f)
    {
      addLevel -= t;
      float result = this.m_sliderExp.value + t;
      // Crossing 1 is a level-up: the level effect plays and the shown level rises. The loop then
      // stops if the card's stored Level plus one equals its grade's max_level.
      if (result > 1f)
      {
        this.m_portraitEffect.gameObject.SetActive(true);
        this.m_portraitEffect.Play("UI_LevelEffect", 0, 0.0f);
        this.updateTitle(this.m_cardLevel = this.m_cardLevel + 1);
        this.m_monsterCardslot.SetLevel(this.m_cardLevel);
        if (this.m_monsterCard.Level + 1 == this.m_monsterCard.GradeData.max_level)
          break;
      }
      this.setExp(result % 1f);
      yield return null;
      t = Time.deltaTime;
    }
    // When filling ends, the title is reset from the card's Level and the bar is snapped to the
    // fractional part of m_addLevel, so any frame-time overshoot does not stay on screen.
    this.updateTitle(this.m_monsterCard.Level);
    this.setExp(this.m_addLevel % 1f);
    yield return null;
  }

  private IEnumerator StatUpdate()
  {
    yield return new WaitForSeconds(1f);
    // t is the amount added to each base stat. After a one-second delay it grows by 7 per second
    // of frame time, so a gap of 70 takes about ten seconds to count up.
    float t = Time.deltaTime * 7f;
    while (this.m_monsterCard.OriAttack + t < this.resultLevelStatusData.value[this.m_monsterCard.GradeData.atk_table] || this.m_monsterCard.OriDefence + t < this.resultLevelStatusData.value[this.m_monsterCard.GradeData.def_table] || this.m_monsterCard.OriHealth + t < this.resultLevelStatusData.value[this.m_monsterCard.GradeData.life_table])
    {
      // A stat already at or past its target is not updated in the loop; it only gets its final
      // value after the loop ends.
      if (this.m_monsterCard.OriAttack + t < this.resultLevelStatusData.value[this.m_monsterCard.GradeData.atk_table])
        this.setAttackStat(this.m_monsterCard.OriAttack + t);
      if (this.m_monsterCard.OriDefence + t < this.resultLevelStatusData.value[this.m_monsterCard.GradeData.def_table])
        this.setDefenceStat(this.m_monsterCard.OriDefence + t);
      if (this.m_monsterCard.OriHealth + t < this.resultLevelStatusData.value[this.m_monsterCard.GradeData.life_table])
        this.setHealthStat(this.m_monsterCard.OriHealth + t);
      t += Time.deltaTime * 7f;
      yield return null;
    }
    // The final values are written straight from the table, so the shown numbers end exactly on
    // the targets even if the last step fell short.
    this.setAttackStat(this.resultLevelStatusData.value[this.m_monsterCard.GradeData.atk_table]);
    this.setDefenceStat(this.resultLevelStatusData.value[this.m_monsterCard.GradeData.def_table]);
    this.setHealthStat(this.resultLevelStatusData.value[this.m_monsterCard.GradeData.life_table]);
    yield return null;
  }
}
