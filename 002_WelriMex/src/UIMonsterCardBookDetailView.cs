/*
 * Fills a detail popup for one monster card at one grade, always showing that grade's maximum
 * level: the title, the portrait, the symbol and grade icons, a full experience bar, the stats,
 * three skill panels, the grade arrows and a reward section. SetMonsterCard is the entry point. It
 * stores the card and grade in two fields that the arrow handlers, the portrait click and the
 * reward setup read later, so it must run before any of them. Data comes from LogicDataManager
 * tables, and each text is written twice, once to its main Text and once to a matching shadow
 * Text.
 */
using System.Collections.Generic;
using System.Linq;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class UIMonsterCardBookDetailView : MonoBehaviour
{
	// 아이콘 텍스트
	[SerializeField]
	private Text m_textTitle;	// 레벨+몬스터명(리딩+코스트)
	[SerializeField]
	private Text m_textTitleShadow;	// 레벨+몬스터명(리딩+코스트)

	/// <summary>
	/// Together with m_currentGrade, this is all the state the view keeps; both are replaced on
	/// every SetMonsterCard call and read by the arrow, portrait and reward code.
	/// </summary>
	private MonsterCardData m_currentMonsterCardData;
	private int m_currentGrade;

	[SerializeField]
	private GameObject m_leftArrowButton;
	[SerializeField]
	private Button m_buttonLeft;
	[SerializeField]
	private Image m_imageLeftArrowButton;

	[SerializeField]
	private GameObject m_rightArrowButton;
	[SerializeField]
	private Button m_buttonRight;
	[SerializeField]
	private Image m_imageRightArrowButton;

	[SerializeField]
	private Sprite m_spriteEnableRightArrow;
	[SerializeField]
	private Sprite m_spriteDisableRightArrow;

	// 몬스터 초상화
	[SerializeField]
	private Image m_imageMonsterCardPortrait;	// 몬스터 초상화 이미지

	[SerializeField]
	private Image m_imageSymbolMark;
	[SerializeField]
	private List<Sprite> m_spriteListSymbol;	// 심볼 icon

	[SerializeField]
	private Image m_imageCurrentGrade;
	[SerializeField]
	private List<Sprite> m_spriteListGrade;

	[SerializeField]
	private Slider m_sliderExp;
	[SerializeField]
	private Text m_textCurrentExp;
	[SerializeField]
	private Text m_textCurrentExpShadow;

	/// <summary>
	/// Indexed by setMonsterCardStats, so position 0 holds attack, 1 defence and 2 life, in step
	/// with the shadow list below.
	/// </summary>
	[SerializeField]
	private List<Text> m_textListStatValue;
	[SerializeField]
	private List<Text> m_textListStatValueShadow;

	[SerializeField]
	private Image m_imageLeaderSkillIcon;
	[SerializeField]
	private GameObject m_objectLeaderSkillIcon;
	[SerializeField]
	private GameObject m_objectLeaderSkillBorder;
	[SerializeField]
	private Text m_textLeaderSkillName;
	[SerializeField]
	private Text m_textLeaderSkillNameShadow;
	[SerializeField]
	private Text m_textLeaderSkillDescription;

	[SerializeField]
	private Image m_imagePassiveSkillIcon;
	[SerializeField]
	private GameObject m_objectPassiveSkillIcon;
	[SerializeField]
	private GameObject m_objectPassiveSkillBorder;
	[SerializeField]
	private Text m_textPassiveSkillName;
	[SerializeField]
	private Text m_textPassiveSkillNameShadow;
	[SerializeField]
	private Text m_textPassiveSkillDescription;

	[SerializeField]
	private Image m_imageActiveSkillIcon;
	[SerializeField]
	private GameObject m_objectActiveSkillIcon;
	[SerializeField]
	private GameObject m_objectActiveSkillBorder;
	[SerializeField]
	private Text m_textActiveSkillName;
	[SerializeField]
	private Text m_textActiveSkillNameShadow;
	[SerializeField]
	private Text m_textActiveSkillDescription;
	[SerializeField]
	private Text m_textActiveSkillLevel;
	[SerializeField]
	private Text m_textActiveSkillLevelShadow;
	[SerializeField]
	private Text m_textActiveSkillCooltime;
	[SerializeField]
	private Text m_textActiveSkillCooltimeShadow;

	[SerializeField]
	private Text m_textRewardTitle;
	[SerializeField]
	private GameObject m_objectGetReward;
	[SerializeField]
	private GameObject m_objectLevelReward;
	[SerializeField]
	private Text m_textGetRewardDia;
	[SerializeField]
	private Text m_textGetRewardDiaShadow;
	[SerializeField]
	private List<UIMonsterCardBookDetailViewSlot> m_slotList;	// LevelRewardSlot(1개인데 List로 넘어옴)

	public MonsterCardData GetCurrentMonsterCardData()
	{
		return m_currentMonsterCardData;
	}

	public int GetCurrentGrade()
	{
		return m_currentGrade;
	}

	/// <summary>
	/// Shows or hides the whole popup by toggling its GameObject; the stored card and grade are
	/// left as they were.
	/// </summary>
	public void Display(bool display)
	{
		gameObject.SetActive(display);	// 몬스터 도감 디테일 팝업 display
	}

	// 몬스터 도감 디테일 팝업 화살표 버튼 Listener ( ← , → )
	public void OnClickLeftArrowButton()
	{
		// sound
		PelbeLor.Library.TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		// setting
		SetMonsterCard(m_currentMonsterCardData, m_currentGrade - 1);
		setArrowButtons();
	}

	/// <summary>
	/// Steps one grade up and redraws everything for it; the button is enabled only when
	/// setArrowButtons found that grade in gradeData, so the lookup in SetMonsterCard has a key to
	/// read.
	/// </summary>
	public void OnClickRightArrowButton()
	{
		// sound
		PelbeLor.Library.TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		//setting
		SetMonsterCard(m_currentMonsterCardData, m_currentGrade + 1);
		setArrowButtons();
	}

	/// <summary>
	/// A direction is enabled only when the neighbouring grade is inside base_grade..max_grade and
	/// has an entry in gradeData. For example, base 3, max 5 and current 3 give a gray, disabled
	/// left arrow and, if gradeData has key 4, a white, enabled right arrow. Disabling the Button
	/// component keeps the arrow visible but unclickable.
	/// </summary>
	private void setArrowButtons()
	{
		// ← arrow Image, Button setting (black or white) (enable button)
		bool isLeftButtonEnabled = ((m_currentMonsterCardData.base_grade < m_currentGrade) && m_currentMonsterCardData.gradeData.ContainsKey(m_currentGrade - 1));
		m_imageLeftArrowButton.color = isLeftButtonEnabled ? Color.white : Color.gray;
		m_buttonLeft.enabled = isLeftButtonEnabled;
		// → arrow Image, Button setting (black or white) (enable button)
		bool isRightButtonEnabled = ((m_currentMonsterCardData.max_grade > m_currentGrade) && m_currentMonsterCardData.gradeData.ContainsKey(m_currentGrade + 1));
		m_imageRightArrowButton.color = isRightButtonEnabled ? Color.white : Color.gray;
		m_buttonRight.enabled = isRightButtonEnabled;
	}

	/// <summary>
	/// Uses grade as a key into gradeData, so the grade must exist there or the dictionary lookup
	/// throws. Every panel shows that grade's max_level data rather than any owned card's progress,
	/// which is why the experience bar is simply set to full.
	/// </summary>
	public void SetMonsterCard(MonsterCardData monsterCardData, int grade)
	{
		m_currentMonsterCardData = monsterCardData;
		m_currentGrade = grade;

		// 현재 등급을 통해 max레벨 유추할수있으니 넘겨줄 필요없음.
		MonsterCardGradeData monsterCardGradeData = monsterCardData.gradeData[grade];

		// The title gets the grade's max level, the localized card name and the grade's cost.
		setMonsterLevelAndName(monsterCardGradeData.max_level, LogicDataManager.Instance.StringBagStorage.GetString(monsterCardData.name), monsterCardData.gradeData[grade].cost);	// max level을 넘겨준다.
		setMonsterCardPortrait(CommonDCUILogic.GetMonsterCardPortrait(monsterCardData.portrait, monsterCardData.portraitassetname));	// 몬스터 이미지 세팅
		setMonsterCardSymbol(monsterCardData.symbol);	// 심볼 icon 세팅
		setMonsterCardGrade(grade, monsterCardData.max_grade);	// 현재 등급, 최대 등급 세팅
		setMonsterCardExpForMaxLevel();	// (MAX)

		// 몬스터 카드 스탯 수치 display
		MonsterCardStatusData monsterCardStatusData = LogicDataManager.Instance.MonsterCardStatusDataStorage.MonsterCardStatusDataDict[monsterCardData.gradeData[grade].max_level];
		// The status row is picked by the grade's max level, and atk_table, def_table and
		// life_table each select an entry from its value list; the cast to int drops any
		// fractional part, so 1520.8 would show as 1520.
		setMonsterCardStats(0, (int)monsterCardStatusData.value[monsterCardData.gradeData[grade].atk_table]);
		setMonsterCardStats(1, (int)monsterCardStatusData.value[monsterCardData.gradeData[grade].def_table]);
		setMonsterCardStats(2, (int)monsterCardStatusData.value[monsterCardData.gradeData[grade].life_table]);

		setLeaderSkill(monsterCardData.gradeData[grade].leader_skill);	// 리더 스킬 셋팅
		setPassiveSkill(monsterCardData.gradeData[grade].passive_skill);	// 패시브 스킬 셋팅
		setActiveSkill(monsterCardData.gradeData[grade].active_skill);	// 스페셜 스킬 셋팅

		// Runs after the fields are assigned at the top, since it reads both to decide the arrow
		// states.
		setArrowButtons();

		// Also reads the stored card, so it must follow the field assignments at the top.
		SetRewardInformation();	// 보상 관련 셋팅
	}

	private void setMonsterLevelAndName(int level, string name, int cost)
	{
		// lv.70 몬스터명 (8)	// 예시 string
		string nameString = string.Format("<color=#FFC002FF>Lv.{0}</color> {1} <color=#0083FFFF>({2})</color>", level, name, cost);
		// The colour tags are Unity rich-text markup, so they render as colours only where the
		// Text components accept rich text.
		m_textTitle.text = nameString;
		m_textTitleShadow.text = nameString;
	}

	private void setMonsterCardPortrait(Sprite sprite)
	{
		m_imageMonsterCardPortrait.EnableSprite(sprite);
	}

	/// <summary>
	/// Symbol values are 1-based: symbol 1 picks the first sprite in m_spriteListSymbol, so a
	/// symbol of 0 or one above the list count is out of range.
	/// </summary>
	private void setMonsterCardSymbol(int symbol)
	{
		// 셋팅해야되는 이미지에 이미지 리스트에 들어있는 n번째 이미지를 셋팅해준다.
		m_imageSymbolMark.EnableSprite(m_spriteListSymbol[symbol - 1], true);
	}

	/// <summary>
	/// Grades are 1-based here too: grade 3 shows m_spriteListGrade[2].
	/// </summary>
	private void setMonsterCardGrade(int grade, int maxGrade)
	{
		// 현재 등급 세팅
		m_imageCurrentGrade.EnableSprite(m_spriteListGrade[grade - 1], true);
	}

	/// <summary>
	/// A fixed full bar and MAX label, matching the max-level data shown everywhere else in the
	/// view.
	/// </summary>
	private void setMonsterCardExpForMaxLevel()
	{
		// 슬라이더의 value는 현재수치/맥스수치로 표현한다.
		m_sliderExp.value = 1;
		// 경험치 텍스트 세팅(현재 경험치(맥스치/100))   ex) 현재exp(4000/100)
		m_textCurrentExp.text = "MAX";	// 최대레벨이면 MAX
		m_textCurrentExpShadow.text = "MAX";	// 최대레벨이면 MAX
	}

	// stat index--> 0:atk, 1:def, 2:hp
	private void setMonsterCardStats(int index, int power)
	{
		// stat text 각각의 위치에  
		m_textListStatValue[index].text = power.ToString();
		m_textListStatValueShadow[index].text = power.ToString();
	}

	/// <summary>
	/// The panel is filled only for a non-zero id that exists in the leader skill table; id 0 and
	/// an unknown id both fall through to the cleared state.
	/// </summary>
	private void setLeaderSkill(int skillId)
	{
		if (skillId != 0 && LogicDataManager.Instance.SkillLeaderDataStorage.SkillLeaderDataDict.ContainsKey(skillId))
		{
			m_objectLeaderSkillIcon.SetActive(true);
			m_objectLeaderSkillBorder.SetActive(true);

			// 리더 스킬 데이터 (안에 있는 값들을 넘겨준다.)
			SkillLeaderData skillLeaderData = LogicDataManager.Instance.SkillLeaderDataStorage.SkillLeaderDataDict[skillId];
			// 아이콘 셋팅
			m_imageLeaderSkillIcon.EnableSprite(ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", skillLeaderData.icon)));
			// 스킬이름, 설명
			string skillName = LogicDataManager.Instance.StringBagStorage.GetString(skillLeaderData.skillName);
			m_textLeaderSkillName.text = skillName;
			m_textLeaderSkillNameShadow.text = skillName;
			// The localized description is a format string whose {0} is filled with the skill's
			// value.
			m_textLeaderSkillDescription.text = string.Format(LogicDataManager.Instance.StringBagStorage.GetString(skillLeaderData.skillDesc), skillLeaderData.value);
		}
		else
		{
			disableLeaderSkill();
		}
	}

	/// <summary>
	/// Hides the icon and border, clears the sprite and shows the localized static_nothing text as
	/// the name, so the panel reads as empty rather than keeping the previous card's skill.
	/// </summary>
	private void disableLeaderSkill()
	{
		m_objectLeaderSkillIcon.SetActive(false);
		m_objectLeaderSkillBorder.SetActive(false);

		m_imageLeaderSkillIcon.DisableSprite();
		string nothingString = LogicDataManager.Instance.StringBagStorage.GetString("static_nothing");
		m_textLeaderSkillName.text = nothingString;
		m_textLeaderSkillNameShadow.text = nothingString;
		m_textLeaderSkillDescription.text = string.Empty;
	}

	private void setPassiveSkill(int skillId)
	{
		if (skillId != 0 && LogicDataManager.Instance.SkillPassiveDataStorage.SkillPassiveDataDict.ContainsKey(skillId))
		{
			m_objectPassiveSkillIcon.SetActive(true);
			m_objectPassiveSkillBorder.SetActive(true);

			// 패시브 스킬 데이터 (안에 있는 값들을 넘겨준다.)
			SkillPassiveData skillPassiveData = LogicDataManager.Instance.SkillPassiveDataStorage.SkillPassiveDataDict[skillId];
			// 아이콘 셋팅
			m_imagePassiveSkillIcon.EnableSprite(ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", skillPassiveData.icon)));
			// 패시브 스킬명, 설명, 조건 설명
			string skillName = LogicDataManager.Instance.StringBagStorage.GetString(skillPassiveData.skillName);
			m_textPassiveSkillName.text = skillName;
			m_textPassiveSkillNameShadow.text = skillName;
			// Passive descriptions take two arguments: {0} is the value and {1} the condition
			// value.
			m_textPassiveSkillDescription.text = string.Format(LogicDataManager.Instance.StringBagStorage.GetString(skillPassiveData.skillDesc), skillPassiveData.value, skillPassiveData.condition_value);
		}
		else
		{
			disablePassiveSkill();
		}
	}

	private void disablePassiveSkill()
	{
		m_objectPassiveSkillIcon.SetActive(false);
		m_objectPassiveSkillBorder.SetActive(false);

		m_imagePassiveSkillIcon.DisableSprite();
		string nothingString = LogicDataManager.Instance.StringBagStorage.GetString("static_nothing");
		m_textPassiveSkillName.text = nothingString;
		m_textPassiveSkillNameShadow.text = nothingString;
		m_textPassiveSkillDescription.text = string.Empty;
	}

	private void setActiveSkill(int skillId)
	{
		if (skillId != 0 && LogicDataManager.Instance.SkillActiveDataStorage.SkillActiveDataDict.ContainsKey(skillId))
		{
			// 액티브 스킬 데이터 (안에 있는 값들을 넘겨준다.)	
			m_objectActiveSkillIcon.SetActive(true);
			m_objectActiveSkillBorder.SetActive(true);
			// Active skills keep their numbers per level in levelData; only the highest level is
			// displayed.
			SkillActiveData skillActiveData = LogicDataManager.Instance.SkillActiveDataStorage.SkillActiveDataDict[skillId];	// 리더몬스터은 액티브스킬Id값 들어온다.
			//액티브 스킬의 경우는 levelData에 레벨에 따른 Value등이 있다.
			int level = getActiveSkillMaxLevel(skillActiveData.levelData);	// 최대레벨만큼 value값에 참조문. 최대 레벨만 넘어온다.
			m_imageActiveSkillIcon.EnableSprite(ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", skillActiveData.icon)));

			string skillName = LogicDataManager.Instance.StringBagStorage.GetString(skillActiveData.name);
			m_textActiveSkillName.text = skillName;
			m_textActiveSkillNameShadow.text = skillName;
			string skillLevel = string.Format("Lv.{0}", level);
			m_textActiveSkillLevel.text = skillLevel;
			m_textActiveSkillLevelShadow.text = skillLevel;
			// The description gets that level's value as {0}, its duration as {1} and an empty
			// string for {2}.
			m_textActiveSkillDescription.text = string.Format(LogicDataManager.Instance.StringBagStorage.GetString(skillActiveData.desc), skillActiveData.levelData[level].value, skillActiveData.levelData[level].duration, string.Empty);
			// The cooldown line is another localized format string, with the level's cooldown as
			// {0}.
			string skillCooldown = string.Format(LogicDataManager.Instance.StringBagStorage.GetString("message_cooltimeturn"), skillActiveData.levelData[level].cooldown);
			m_textActiveSkillCooltime.text = skillCooldown;
			m_textActiveSkillCooltimeShadow.text = skillCooldown;
		}
		else
		{
			disableActiveSkill();
		}
	}

	/// <summary>
	/// Unlike the other two panels, this also blanks the level and cooldown texts, which only the
	/// active panel has.
	/// </summary>
	private void disableActiveSkill()
	{
		m_objectActiveSkillIcon.SetActive(false);
		m_objectActiveSkillBorder.SetActive(false);

		m_imageActiveSkillIcon.DisableSprite();
		string nothingString = LogicDataManager.Instance.StringBagStorage.GetString("static_nothing");
		m_textActiveSkillName.text = nothingString;
		m_textActiveSkillNameShadow.text = nothingString;
		m_textActiveSkillLevel.text = string.Empty;
		m_textActiveSkillLevelShadow.text = string.Empty;
		m_textActiveSkillDescription.text = string.Empty;
		m_textActiveSkillCooltime.text = string.Empty;
		m_textActiveSkillCooltimeShadow.text = string.Empty;
	}

	// 액티브 스킬이 얼마만큼의 레벨에 어떤 수치를 가지고있는지 알려주는 로직
	private int getActiveSkillMaxLevel(Dictionary<int, SkillActiveLevelData> levelData)
	{
		// 액티브 스킬 정보에 있는 levelData ( 1레벨에 수치, 2레벨에 수치 ~ 5레벨에 수치 ) foreach로 돌며 최고 레벨만 넘김
		int maxLevel = 0;
		// 각각 레벨에 맞는 수치값을 가지고 있는 뎁스1 키(레벨)값과 뎁스2(수치) 객체가 들어온다.
		foreach(KeyValuePair<int, SkillActiveLevelData> keyValuePair in levelData)
		{
			// Keeps the largest key seen, so levels 1..5 in any order yield 5; an empty levelData
			// returns 0.
			if (maxLevel < keyValuePair.Key)
			{
				maxLevel = keyValuePair.Key;
			}
		}
		return maxLevel;
	}

	/// <summary>
	/// Opens the monster object popup for the stored card's asset name and texture, so it needs
	/// SetMonsterCard to have run first.
	/// </summary>
	public void OnClickPortrait()
	{
		TMonoSingleton<UIManager>.Instance.PopupController.DisplayMonsterObjectPopup(m_currentMonsterCardData.assetname, m_currentMonsterCardData.texture);
	}

	/// <summary>
	/// Finds the card's id by scanning MonsterCardDataDict for the entry whose value equals the
	/// stored card data; First throws InvalidOperationException if no entry matches. That id is
	/// then used to query the user's card bag.
	/// </summary>
	public void SetRewardInformation()
	{
		// The bag records a collected card by its card data id.
		uint dataId = (uint)LogicDataManager.Instance.MonsterCardDataStorage.MonsterCardDataDict.First(card => card.Value == m_currentMonsterCardData).Key;
		// A card not yet in the collection shows the one-time gem reward for first collection; a
		// collected card shows per-grade max-level rewards instead.
		if (false == TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FindMonsterCollection(dataId))	// 획득한 몬스터 수집 대상인지
		{
			m_textRewardTitle.text = LogicDataManager.Instance.StringBagStorage.GetString("static_monstergetreward");	// 지급되는 보상

			m_objectGetReward.SetActive(true);	// 젬 셋팅(젬 지급 SetActive)
			m_objectLevelReward.SetActive(false);	// (몬스터 레벨보상SetActive)

			// The first-collect gem amount comes from the global value table, not from the card
			// itself, so it is the same for every card.
			m_textGetRewardDia.text = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.card_first_collect.ToString();	// 젬 셋팅
			m_textGetRewardDiaShadow.text = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.card_first_collect.ToString();
		}
		else
		{
			m_textRewardTitle.text = LogicDataManager.Instance.StringBagStorage.GetString("static_monsterlevelreward");	// 최대 레벨 달성 보상

			m_objectGetReward.SetActive(false);	// 레벨 보상. (젬 지급 setActive)
			m_objectLevelReward.SetActive(true);	// (몬스터 레벨보상SetActive)

			// 슬롯 리스트(각각의 leveldata에 완료여부와 숫자를 대입한다.)
			int availableSlotCount = m_currentMonsterCardData.max_grade - m_currentMonsterCardData.base_grade + 1;
			// Three slot positions are always visited. For example, base_grade 3 and max_grade 4
			// give availableSlotCount 2, so slots 0 and 1 show grades 3 and 4 and slot 2 is
			// cleared.
			for (int i=0; i<3; i++)	
			{
				if (i < availableSlotCount)
				{
					// Each slot gets its grade and whether the bag records that grade's max-level
					// reward for this card, which picks the slot's enabled or disabled look.
					m_slotList[i].SetLevelRewardSlot(i + m_currentMonsterCardData.base_grade, TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FindMonsterCollectionLevel((uint)(i + m_currentMonsterCardData.base_grade), dataId));
				}
				else
				{
					// SetEmpty hides the star and both status marks, so a leftover slot shows
					// nothing from an earlier card.
					m_slotList[i].SetEmpty();
				}
			}
		}
	}

	private struct FinalEquipmentData
	{
		public int statValue;
		public int maxLevel;
	}
}
