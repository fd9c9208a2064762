/*
 * Drives the guild raid screen. Refresh asks SocialManager for the raid state, and only on success
 * does refresh work out which difficulty and stage to show; SetGuildRaidData then fills the stage
 * name, progress bar, energy and boss panel and spawns the boss model. The shown stage, the
 * difficulty and that difficulty's BattleGuildRaidData live in m_currentStage, m_currentLevelType
 * and m_data. Every difficulty change is written to PlayerPrefs. Difficulty buttons switch level
 * only when the raid info shows that level unlocked, and each label has a shadow label that gets
 * the same text without color markup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;
using UnityEngine.UI;

public class UIGuildRaidView : MonoBehaviour {
     #region Logic Data
     #region Level Type
     /// <summary>
     /// Difficulty tiers: the server's 1-based chapter maps to these values as chapter - 1, so
     /// chapter 1 is Easy and chapter 3 is Hard.
     /// </summary>
     public enum LevelType {
          Easy,
          Normal,
          Hard,
          Count
     }
     #endregion
     #endregion
     #region Inspector
     /// <summary>
     /// Each successful refresh sets these objects active; objects that are already active are left
     /// alone.
     /// </summary>
     [SerializeField] private List<GameObject> m_disabledObjects = null;

     [SerializeField] private Text m_textStageName = null;
     [SerializeField] private Text m_textStageNameShadow = null;
     [SerializeField] private GameObject m_objectJoinButton = null;

     /// <summary>
     /// Stage to display, 1-based. refresh sets it to the next playable stage, or keeps the last
     /// stage once the final Hard stage is cleared.
     /// </summary>
     private int m_currentStage = 1;
     /// <summary>
     /// Data for the difficulty on show. refresh may swap it for the next chapter's data when a
     /// chapter has just been finished.
     /// </summary>
     private BattleGuildRaidData m_data = null;

     [SerializeField] private Text m_textCurrentEnergy = null;
     [SerializeField] private Text m_textCurrentEnergyShadow = null;

     [SerializeField] private RectTransform m_ractTrnasformFlagField = null;
     [SerializeField] private RectTransform m_rectTransformArrow = null;

     /// <summary>
     /// Read in parallel with m_imageListFlag at the same index for every stage but the last, so
     /// both lists need at least totalStage - 1 entries.
     /// </summary>
     [SerializeField] private List<UIEnableDisableImage> m_imageListFlagPoint = new List<UIEnableDisableImage>();
     [SerializeField] private List<Image> m_imageListFlag = new List<Image>();
     [SerializeField] private UIEnableDisableImage m_imageBossPoint = null;
     [SerializeField] private Image m_imageFilled = null;

     [SerializeField] private UIMonsterCardDeckSortingUI m_levelUI = null;
     [SerializeField] private GameObject m_objectLevelSelection = null;

     [SerializeField] private Text m_textCurrentLevelType = null;
     [SerializeField] private Text m_textCurrentLevelTypeShadow;
     private LevelType m_currentLevelType = LevelType.Easy;

     [SerializeField] private Transform m_transformBossParent = null;
     [SerializeField] private Transform m_transformDragonBossParent = null;
     [SerializeField] private SpriteMask m_spriteMaskDragonBoss = null;
     [SerializeField] private Text m_textBossMonsterName = null;
     [SerializeField] private Text m_textBossMonsterNameShadow = null;
     [SerializeField] private Text m_textBossAttackPower = null;
     [SerializeField] private Text m_textBossAttackPowerShadow = null;
     [SerializeField] private Text m_textBossHealth = null;
     [SerializeField] private Text m_textBossHealthShadow = null;

     [SerializeField] private GameObject m_objectBossBackground = null;
     [SerializeField] private GameObject m_objectDragonBossBackground = null;
     [SerializeField] private Image m_imageDragonBossBackground = null;
     #endregion

     #region Private
     /// <summary>
     /// Boss model currently spawned. generateBossMonster reuses it when both its name and its
     /// parent match, and destroys it otherwise.
     /// </summary>
     private GameObject m_objectBossMonster = null;
     #endregion

     #region Action
     public void Display(bool display) {
          gameObject.SetActive(display);
     }

     public int GetCurrentClearedStage() {
          return m_currentStage;
     }

     public BattleGuildRaidData GetData() {
          return m_data;
     }

     /// <summary>
     /// Only a null or empty error runs refresh and taskDone. On failure the view is left as it was
     /// and the callback never fires.
     /// </summary>
     public void Refresh(Action taskDone = null) {
          loadCurrentLevel();
          TMonoSingleton<SocialManager>.Instance.RequestGuildRaidData((string error) => {
               if (string.IsNullOrEmpty(error)) {
                    refresh();
                    if (null != taskDone) {
                         taskDone();
                    }
               }
          });
     }

     private void refresh() {
          for (int i = 0; i < m_disabledObjects.Count; i++) {
               if (false == m_disabledObjects[i].activeSelf) {
                    m_disabledObjects[i].SetActive(true);
               }
          }

          int currentStage = (int)TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.stage;
          int chapter = (int)TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.chapter;
          // chapter is 1-based, so chapter 2 becomes Normal, while m_data is keyed by the raw
          // chapter value.
          this.m_currentLevelType = (LevelType)(chapter - 1);
          m_data = TMonoSingleton<LogicDataManager>.Instance.BattleGuildRaidDataStorage.BattleGuildRaidDataDict[chapter];
          bool isCleared = TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.isClear;
          var bossAttackPower = TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.boss.atk;
          float bossHealth = TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.boss.life;
          
          changeLevelType(m_currentLevelType);

          m_objectJoinButton.SetActive(true);
          // A cleared stage moves the view on, either to the next stage in the chapter or to stage
          // 1 of the next difficulty after the last stage. Only the last stage of Hard stays
          // cleared, and that also hides the join button.
          if (isCleared) {
               isCleared = false;
               
               if (currentStage == m_data.stage_num) {
                    if (m_currentLevelType == LevelType.Hard) {
                         isCleared = true;
                         m_objectJoinButton.SetActive(false);
                    } else {
                         currentStage = 1;

                         // Pre-increment moves the field to the next difficulty before passing it,
                         // and the new data key is that value + 1. For example, clearing the last
                         // stage of chapter 2 gives Hard, chapter 3, stage 1.
                         changeLevelType(++this.m_currentLevelType);
                         m_data = TMonoSingleton<LogicDataManager>.Instance.BattleGuildRaidDataStorage.BattleGuildRaidDataDict[(int)m_currentLevelType + 1];
                    }
               } else {
                    // For example, a cleared stage 3 shows stage 4 with isCleared false, so the
                    // progress bar counts 3 stages done.
                    currentStage += 1;
               }
          }
          m_currentStage = currentStage;
          
          // The boss is on its last wave when the cleared wave count is one below this stage's
          // wave_num, for example wave_num 3 with clearWave 2. Only then is lastWaveDamage
          // subtracted from the shown health.
          bool isLastWave = TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.clearWave == m_data.stageList[currentStage].wave_num - 1;
          float lastWaveDamage = (float)TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.lastWaveDamage;

          Display(true);
          SetGuildRaidData(currentStage, isCleared, bossAttackPower, bossHealth, isLastWave, lastWaveDamage);
     }

     /// <summary>
     /// Reads m_data, so it depends on refresh having set that first. stageList is indexed by the
     /// stage number itself.
     /// </summary>
     public void SetGuildRaidData(int currentStage, bool isCleared, float bossAttackPower, float bossHealth, bool isLastWave, float lastWaveDamage) {
          int totalStageCount = m_data.stageList.Count;
          setStageName(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(m_data.stageList[currentStage].stage_name));
          // Turns the stage on show into a count of cleared stages: a pending stage 4 counts 3,
          // while a cleared last stage counts itself.
          setStageProgress(isCleared ? currentStage : currentStage - 1, totalStageCount);

          #region Boss Information
          MonsterData bossMonsterData = TMonoSingleton<LogicDataManager>.Instance.MonsterDataStorage.MonsterDataDict[m_data.stageList[currentStage].view_boss];
          // appear_effect 2 selects the dragon variant. That variant gets its own background
          // object, a background sprite loaded from Resources by the monster's texture name, a
          // prefab name with _UI appended and a separate parent transform.
          bool normalBoss = (bossMonsterData.appear_effect != 2);
          setBossBackground(normalBoss);
          if (!normalBoss) {
               m_imageDragonBossBackground.EnableSprite(Resources.Load<Sprite>(string.Format("Sprites/UIBossBackground/GuildRaid/{0}_background", bossMonsterData.texture)));
          }

          int guildLevel = CommonDCUILogic.CalculateGuildLevel(TMonoSingleton<SocialManager>.Instance.MyGuildMemberInfo.guildPoint);

          // The energy cap comes from the guild level, which is computed from the guild's points.
          setCurrentEnergy((int)TMonoSingleton<SocialManager>.Instance.MyGuildMemberInfo.guildRaidEnergy, TMonoSingleton<LogicDataManager>.Instance.GuildDataStorage.GuildLevelDataDict[guildLevel].guild_raid_enter_count);
          setBossInformation(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(bossMonsterData.name), (int)bossAttackPower, (int)bossHealth, isLastWave, lastWaveDamage);
          // generateBossMonster contains no yield that waits, so the whole coroutine runs to
          // completion inside this StartCoroutine call.
          StartCoroutine(generateBossMonster(bossMonsterData.assetname, normalBoss ?
                                             bossMonsterData.texture : string.Format("{0}_UI", bossMonsterData.texture), normalBoss ?
                                             m_transformBossParent : m_transformDragonBossParent));
          #endregion
     }

     #region Stage
     private void setStageName(string name) {
          m_textStageName.text = name;
          m_textStageNameShadow.text = name;
     }

     private void setCurrentEnergy(int current, int total) {
          // Only the main label colors the cap. The shadow gets the same numbers as plain text,
          // for example 3/5.
          m_textCurrentEnergy.text = string.Format("{0}/<color=#08CCFF>{1}</color>", current, total);
          m_textCurrentEnergyShadow.text = string.Format("{0}/{1}", current, total);
     }

     private void setStageProgress(int currentClearedStage, int totalStage) {
          // Number of gaps between the first and last stage points; each point sits at i /
          // (totalStage - 1) of the field width.
          float targetStageRateFilled = (float)totalStage - 1;
          // The fill spans the gaps between cleared points. With 5 stages and 3 cleared it is (3 -
          // 1) / 4 = 0.5, and 0 or 1 cleared leaves it empty.
          m_imageFilled.fillAmount = currentClearedStage <= 1 ? 0.0f : (currentClearedStage - 1) / targetStageRateFilled;

          bool haveToSetPositionArrow = false;
          for (int i = 0; i < m_imageListFlagPoint.Count; i++) {
               // Only the first totalStage - 1 points are placed, because the last stage is drawn
               // by m_imageBossPoint. Any surplus points are hidden.
               if (i < targetStageRateFilled) {
                    bool enableFlagPointImage = i < currentClearedStage;

                    setUIEnableDisableImage(m_imageListFlagPoint[i], enableFlagPointImage);
                    m_imageListFlag[i].enabled = enableFlagPointImage;
                    
                    RectTransform flagPointImageRectTransform = m_imageListFlagPoint[i].Image.rectTransform;
                    flagPointImageRectTransform.anchoredPosition = new Vector2(i > 0 ? m_ractTrnasformFlagField.sizeDelta.x * (i / targetStageRateFilled) : 0.0f, flagPointImageRectTransform.anchoredPosition.y);

                    // The arrow goes on the first uncleared point. With 5 stages and 3 cleared
                    // that is point 3, three quarters across the field.
                    if (false == enableFlagPointImage && false == haveToSetPositionArrow) {
                         m_rectTransformArrow.anchoredPosition = new Vector2(i > 0 ? m_ractTrnasformFlagField.sizeDelta.x * (i / targetStageRateFilled) : 0.0f, m_rectTransformArrow.anchoredPosition.y);
                         haveToSetPositionArrow = true;
                    }
                    m_imageListFlagPoint[i].gameObject.SetActive(true);
               } else {
                    m_imageListFlagPoint[i].gameObject.SetActive(false);
               }
          }

          // The arrow shows only while the next stage still has a flag point. With 5 stages it
          // appears for up to 3 cleared and hides from 4 on.
          m_rectTransformArrow.gameObject.SetActive((currentClearedStage + 1) < totalStage);
          // The boss point lights only when every stage, the last one included, is cleared.
          setUIEnableDisableImage(m_imageBossPoint, currentClearedStage == totalStage);
     }

     private void setUIEnableDisableImage(UIEnableDisableImage image, bool enable) {
          if (enable) {
               image.Enable();
          } else {
               image.Disable();
          }
     }
     #endregion

     #region Level
     public LevelType GetCurrentLevelType() {
          return m_currentLevelType;
     }

     public void OnClickChangeLevelButton() {
     }

     /// <summary>
     /// levelTypeIndex comes from the button and is cast straight to LevelType. The selection panel
     /// closes whether or not the change is allowed.
     /// </summary>
     public void OnClickLevelTypeButton(int levelTypeIndex) {
          TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

          LevelType targetLevelType = (LevelType)levelTypeIndex;
          if (checkTargetLevelIsEnabled(targetLevelType, TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo)) {
               changeLevelType(targetLevelType);
          } else {
               TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_clearbeforelevelfirst"));
          }
          
          m_objectLevelSelection.SetActive(false);
     }

     private bool checkTargetLevelIsEnabled(LevelType type, GuildRaidInfo raidInfo) {
          int targetLevelType = (int)type;

          // Converts the 1-based chapter to the 0-based index, so every level up to the current
          // chapter passes this check.
          if ((int)raidInfo.chapter - 1 >= targetLevelType) {
               return true;
          } else {
               // Above the current chapter, only the very next difficulty can pass: its 0-based
               // index equals the 1-based chapter, and the current chapter's last stage must be
               // cleared. For example, chapter 1 with its stage_num cleared lets Normal through,
               // while Hard is still refused.
               BattleGuildRaidData myGuildRaidInfo = TMonoSingleton<LogicDataManager>.Instance.BattleGuildRaidDataStorage.BattleGuildRaidDataDict[(int)raidInfo.chapter];
               if ((int)raidInfo.chapter == targetLevelType && raidInfo.stage == myGuildRaidInfo.stage_num && raidInfo.isClear) {
                    return true;
               }
          }
          return false;
     }

     /// <summary>
     /// saveCurrentLevel writes m_currentLevelType, so the field must be assigned before that call.
     /// </summary>
     private void changeLevelType(LevelType type) {
          m_currentLevelType = type;
          m_levelUI.SetButtonBackground((int)type);
          saveCurrentLevel();
          setCurrentLevelTypeText(type);
     }

     private void setCurrentLevelTypeText(LevelType type) {
          // The string key is built from the lower-cased enum name, so Hard looks up
          // static_guildraildlevel_hard.
          string levelTypeString = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(string.Format("static_guildraildlevel_{0}", type.ToString().ToLower()));

          m_textCurrentLevelType.text = levelTypeString;
          m_textCurrentLevelTypeShadow.text = levelTypeString;
     }

     public void OnClickDisableLevelSelectionButton() {
          TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

          m_objectLevelSelection.SetActive(false);
     }

     private void loadCurrentLevel() {

     }

     private void saveCurrentLevel() {
          // Stores the difficulty as its int value under one fixed key, overwriting the previous
          // choice.
          PlayerPrefs.SetInt(string.Format("guildraidlevelselection"), (int)m_currentLevelType);
     }
     #endregion

     #region Boss
     /// <summary>
     /// Spawns the boss model under the given parent. When the current model already has that name
     /// and parent it is kept, so refreshing on the same boss does not rebuild it.
     /// </summary>
     private IEnumerator generateBossMonster(string assetName, string prefabName, Transform parent) {
          #region destroy
          if (null != m_objectBossMonster) {
               if (m_objectBossMonster.name == prefabName && m_objectBossMonster.transform.parent == parent) {
                    yield break;
               }
               destroyCurrentBossMonster();
          }
          #endregion
          #region generate
          GameObject bossMonsterPrefab = TMonoSingleton<AssetBundleDownLoader>.Instance.GetAsset<GameObject>(assetName, prefabName);
          m_objectBossMonster = InstantiationHelper.Instantiate(bossMonsterPrefab, parent);
          disableMonsterShadowObject(m_objectBossMonster);
          // The new model is queued with SpriteSortingManager and the manager is re-initialized.
          // The dragon mask's updateSprites then runs after the model exists.
          SortMonsterSprites(m_objectBossMonster);
          m_spriteMaskDragonBoss.updateSprites();
          #endregion
          yield break;
     }

     private void disableMonsterShadowObject(GameObject monsterObject) {
          // The shadow child is optional; a model without cha_shadow is left unchanged.
          Transform transformShadow = monsterObject.transform.FindChild("cha_shadow");
          if (null != transformShadow) {
               transformShadow.gameObject.SetActive(false);
          }
     }

     private void SortMonsterSprites(GameObject monsterObject) {
          TMonoSingleton<SpriteSortingManager>.Instance.PushEnd(monsterObject);
          TMonoSingleton<SpriteSortingManager>.Instance.Initialize();
     }

     private void destroyCurrentBossMonster() {
          // DestroyImmediate removes the old model at once rather than at frame end, so it is gone
          // before the replacement is created in the same call.
          DestroyImmediate(m_objectBossMonster);
     }

     private void setBossBackground(bool isNormalBoss) {
          m_objectBossBackground.SetActive(isNormalBoss);
          m_objectDragonBossBackground.SetActive(!isNormalBoss);
     }

     private void setBossInformation(string name, int attackPower, int health, bool isLastWave, float damage) {
          m_textBossMonsterName.text = name;
          m_textBossMonsterNameShadow.text = name;
          m_textBossAttackPower.text = attackPower.ToString();
          m_textBossAttackPowerShadow.text = attackPower.ToString();
          // On the last wave this shows the remaining health and its share, both truncated to int,
          // so health 1000 with 250 damage reads 750 (75%). Otherwise it shows full health at
          // 100%.
          string formattedBossHealth = isLastWave ? string.Format("{0} <color=#6BC500>({1}%)</color>", (int)(health - damage), (int)(((health - damage) / health) * 100.0f))
               : string.Format("{0} <color=#6BC500>(100%)</color>", health);
          string formattedBossHealthShadow = isLastWave ? string.Format("{0} ({1}%)", (int)(health - damage), (int)(((health - damage) / health) * 100.0f)) : string.Format("{0} (100%)", health);
          m_textBossHealth.text = formattedBossHealth;
          m_textBossHealthShadow.text = formattedBossHealthShadow;
     }
     #endregion

     #region Etc
     public void OnClickRuleButton() {
          TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
          // The popup title joins the raid tab name and the description label with a space, and
          // the body is the raid description text.
          TMonoSingleton<UIManager>.Instance.PopupController.DisplayContentsDescriptionPopup(
               string.Format("{0} {1}",
               TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("guildview_tab4"),
               TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_description")),
               TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_guildraiddungeondescription"));
     }
     #endregion
     #endregion
}
