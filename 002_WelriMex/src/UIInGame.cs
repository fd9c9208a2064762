/*
 * Runs the battle screen's UI from setup to teardown. Initialize builds the run's dungeon from the
 * play type, sets up the buff view and clears the running total; Open calls checkInitialize before
 * the screen is shown. Floating damage and info texts come from two pools: a draw call reuses an
 * inactive entry, or builds a new object in code under m_textParent, then aims it at a target and
 * plays it. m_totalPoint grows through DrawTotalText until ResetTotalText clears it, and
 * GetTotalPoint reads it. The banner and the ending effect are hidden again by UpdateTimer
 * callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;
using TMPro;

/// <summary>
/// The battle screen: it hosts the bottom menu, creature info, buff menu, monster card and defeat
/// views, keeps the running total of the turn's attack points, and draws damage and info texts.
/// </summary>
public class UIInGame : UIBase
{
    public enum InformationTextType
    {
        Player,
        Enemy,
    }

    [SerializeField] private BottomMenuView m_bottomMenuView;
    [SerializeField] private BuffView m_buffMenuView;
    [SerializeField] private CreatureInfoView m_creatureInfoView;
    [SerializeField] private MonsterCardView m_monsterCardView;
    [SerializeField] private UIInGameDefeat m_inGameDefeat;
    [SerializeField] private GameObject m_objectMonsterCardAnimation;
    [SerializeField] private GameObject m_objectMonsterCardAnimationDummy;
    [SerializeField] private GameObject m_objectSpinBoardEffect;
    [SerializeField] private GameObject m_objectEndingSpriteEffect;
    [SerializeField] private Animator m_animatorStart;
    [SerializeField] private Text m_textTotal;
    [SerializeField] private GameObject m_objectPlayerSkillDesc;
    [SerializeField] private Text m_textPlayerSkillDesc;
    [SerializeField] private GameObject m_objectEnemySkillDesc;
    [SerializeField] private Text m_textEnemySkillDesc;
    [SerializeField] private GameObject m_objectInformation;
    [SerializeField] private Text m_textInformation;
    [SerializeField] private Transform m_textParent;

    /// <summary>
    /// Pool entries count as free while their GameObject is inactive; the shown code only adds to
    /// these lists, so each pool grows to the largest number of texts shown at once.
    /// </summary>
    private readonly List<UIDamageText> m_damageTexts = new List<UIDamageText>();
    private readonly List<UIInGameText> m_inGameTexts = new List<UIInGameText>();
    /// <summary>
    /// Kept as a float and shown truncated, so fractional points still add up across calls.
    /// </summary>
    private float m_totalPoint;

    public override void Initialize()
    {
        m_isInitialized = true;
        // The game scene makes the run's dungeon before DungeonManager's initializeDungeon starts it.
        if (DungeonManager.Instance.playType == WelriMex.Logic.PlayType.kBattleInfinite)
        {
            // Only kBattleInfinite gets the infinite dungeon; every other play type falls through
            // to the normal one.
            DungeonManager.Instance.MakeInfiniteDungeon();
        }
        else
        {
            DungeonManager.Instance.MakeNormalDungeon();
        }
        m_buffMenuView.Init();
        ResetTotalText();
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kInGame;
    }

    /// <summary>
    /// The battle can't be left by the back key; it only closes an open skill popup.
    /// </summary>
    public override bool OnBackPressed()
    {
        m_monsterCardView.OnBackPressed();
        // Returns true whether or not a popup was open.
        return true;
    }

    public BottomMenuView GetBottomMenuView() { return m_bottomMenuView; }
    public BuffView GetBuffMenuView() { return m_buffMenuView; }
    public CreatureInfoView GetCreatureInfoView() { return m_creatureInfoView; }
    public MonsterCardView GetMonsterCardView() { return m_monsterCardView; }
    public UIInGameDefeat GetInGameDefeat() { return m_inGameDefeat; }
    public GameObject GetMonsterCardAnimationObject() { return m_objectMonsterCardAnimation; }
    public GameObject GetMonsterCardAnimationDummy() { return m_objectMonsterCardAnimationDummy; }
    public GameObject GetSpinBoardEffectObject() { return m_objectSpinBoardEffect; }

    public void PlayUIStartAnimation()
    {
        // Hides the defeat view and ending effect left over from an earlier run, then restarts the
        // start animation from normalized time 0 on layer 0.
        m_inGameDefeat.gameObject.SetActive(false);
        m_objectEndingSpriteEffect.SetActive(false);
        m_animatorStart.Play("UIStart", 0, 0f);
    }

    /// <summary>
    /// Shows the ending effect, then calls effectDone one second later.
    /// </summary>
    public void PlayEndingSpriteEffect(Action effectDone)
    {
        m_objectEndingSpriteEffect.SetActive(true);
        new UpdateTimer().Start(1.0f, delegate
        {
            m_objectEndingSpriteEffect.SetActive(false);
            // effectDone is called without a null check, unlike textDone in
            // DisplayInformationText, so callers must pass one.
            effectDone();
        });
    }

    /// <summary>
    /// Shows a banner for duration seconds, repeatCount times over, then calls textDone.
    /// </summary>
    public void DisplayInformationText(string text, InformationTextType type, Action textDone, float duration, int repeatCount)
    {
        m_textInformation.text = text;
        m_textInformation.color = type == InformationTextType.Enemy ? Color.red : Color.white;
        m_objectInformation.SetActive(true);
        // Waits duration times repeatCount, so 1.5 s with 2 repeats hides the banner after 3 s; a
        // repeatCount of 0 hides it on the first timer tick.
        new UpdateTimer().Start(duration * repeatCount, delegate
        {
            m_objectInformation.SetActive(false);
            if (null != textDone)
            {
                textDone();
            }
        });
    }

    /// <summary>
    /// Adds points to the turn's running total and shows the new total.
    /// </summary>
    public void DrawTotalText(float point)
    {
        m_totalPoint += point;
        // The total is truncated and then grouped by the current culture's format, so 12345.8
        // shows as "12,345" in an English culture.
        m_textTotal.text = ((int)m_totalPoint).ToString("n0");
    }

    public void ResetTotalText()
    {
        m_totalPoint = 0f;
        // Cleared to empty rather than "0", so no total shows before the first points arrive.
        m_textTotal.text = string.Empty;
    }

    public float GetTotalPoint()
    {
        return m_totalPoint;
    }

    public void EnablePlayerSkillDesc(bool enable)
    {
        m_objectPlayerSkillDesc.SetActive(enable);
    }

    public void SetPlayerSkillDesc(string description)
    {
        m_textPlayerSkillDesc.text = description;
    }

    public void EnableEnemySkillDesc(bool enable)
    {
        m_objectEnemySkillDesc.SetActive(enable);
    }

    public void SetEnemySkillDesc(string description)
    {
        m_textEnemySkillDesc.text = description;
    }

    /// <summary>
    /// Shows an amount over a creature: prefix and suffix wrap the whole number, e.g. "+" for a heal.
    /// </summary>
    public void DrawDamageText(GameObject target, Vector3 adjustPosition, float amount, string prefix, string suffix, UIDamageText.AnimationType animationType)
    {
        // Entries that are still active are skipped, so overlapping texts each get their own
        // object.
        UIDamageText damageText = m_damageTexts.Find(text => false == text.gameObject.activeSelf);
        if (null == damageText)
        {
            GameObject textObject = makeTextObject("UIDamageText");
            // The "Text" child has to exist before UIDamageText is added and initialized, because
            // the text class looks this child up.
            addChild(textObject, "Text", typeof(TextMeshProUGUI), typeof(Animator));
            damageText = textObject.AddComponent<UIDamageText>();
            damageText.Initialize();
            m_damageTexts.Add(damageText);
        }

        damageText.SetTarget(target, adjustPosition);
        // The amount is cut to a whole number first: 99.9 with prefix "+" shows "+99", and -5.5
        // shows "-5".
        damageText.DrawDamageText(string.Format("{0}{1}{2}", prefix, (int)amount, suffix));
        damageText.Play(animationType);
    }

    public void DrawUIText(GameObject target, Vector3 adjustPosition, string text)
    {
        UIInGameText inGameText = m_inGameTexts.Find(item => false == item.gameObject.activeSelf);
        if (null == inGameText)
        {
            GameObject textObject = makeTextObject("UIInGameText");
            // Builds UIInGameText, then an Image child with an Animator, then a legacy Text
            // grandchild; this differs from the damage text's single TextMeshPro child.
            addChild(addChild(textObject, "Image", typeof(Image), typeof(Animator)), "Text", typeof(Text));
            inGameText = textObject.AddComponent<UIInGameText>();
            inGameText.Initialize();
            m_inGameTexts.Add(inGameText);
        }

        inGameText.SetTarget(target, adjustPosition);
        inGameText.DrawText(text);
        inGameText.Play();
    }

    /// <summary>
    /// A floating text is built in code: a follower object with the children its text class looks up.
    /// </summary>
    private GameObject makeTextObject(string name)
    {
        GameObject textObject = new GameObject(name, typeof(RectTransform));
        // Passing false keeps the new object's local layout values instead of its world position.
        textObject.transform.SetParent(m_textParent, false);
        textObject.AddComponent<UIFollowObject>();
        return textObject;
    }

    private static GameObject addChild(GameObject parent, string name, params Type[] components)
    {
        // No RectTransform is passed here; the UI graphic components given here require one, so
        // Unity adds it with them.
        GameObject child = new GameObject(name, components);
        child.transform.SetParent(parent.transform, false);
        return child;
    }
}
