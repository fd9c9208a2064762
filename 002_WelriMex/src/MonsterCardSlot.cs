/*
 * Drives one monster card slot in battle: it holds the card, counts down the active skill's
 * cooldown in turns, and plays the slot's animator states as the card becomes usable or is spent.
 * Initalize must run first, because it caches the animator that every state change uses and sets
 * the cooldown to the skill's full value. The owning view calls SetEnableIdle, SetDisableIdle and
 * SetCoolTime as turns pass. A click either fires the skill at once or, during the player's
 * disabled phase, queues the slot on the player's expect list. Slot machine points add up in a
 * running total and animate as a counting number until ClearSlotMachinePoint or Reset sets them to
 * zero.
 */
using WelriMex;
using PelbeLor.Library;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

public class MonsterCardSlot : MonoBehaviour
{
    [SerializeField] private Animator m_animatorSlotMachinePoint;
    [SerializeField] private Text m_textSlotMachinePoint;
    [SerializeField] private Text m_textSlotMachinePointShadow;
    [SerializeField] private Image m_imageSlotMachinePoint;
    [SerializeField] private Image m_imageRemainingTurn;
    [SerializeField] private Text m_textReaminTurn;

    public Transform cardEffectParent;

    [SerializeField] private UIMonsterCardSlot m_slot;
    [SerializeField]
    private GameObject m_cardPassiveObejct;
    /// <summary>
    /// Anchored Y of the remaining-turn text, taken at init; each jump restarts from here, so an
    /// interrupted jump leaves no drift.
    /// </summary>
    private float m_textRemainTurnInitPosY;
    private Animator m_animator;
    private ClientMonsterCard m_monsterCard;
    /// <summary>
    /// True once the card is queued on the player's expect list; it makes IsUsable false so the
    /// same slot is not queued twice.
    /// </summary>
    private bool m_isExpect;
    /// <summary>
    /// Turns left before the active skill can be used again; SetCoolTime clamps it at zero.
    /// </summary>
    private int m_remainTurn;
    private Transform m_disableParent;
    private Transform m_enableParent;

    /// <summary>
    /// Running total of slot machine points since the last clear; the count-up animation starts
    /// from it.
    /// </summary>
    private float m_beforeSlotMachinePoint;

    public void Initalize(Transform disableParent, Transform enableParent, ClientMonsterCard monsterCard, bool isLeader = false)
    {
        m_disableParent = disableParent;
        m_enableParent = enableParent;

        // Caching comes first because DisableCardSlot needs the animator; with a null card,
        // m_monsterCard stays null, so IsUsable stays false.
        cachingComponents();
        if( monsterCard != null )
        {
            m_monsterCard = monsterCard;
            initComponents(isLeader);
        }
        else
        {
            DisableCardSlot();
        }
    }

    private void cachingComponents()
    {
        m_animator = GetComponent<Animator>();
        m_textRemainTurnInitPosY = m_textReaminTurn.rectTransform.anchoredPosition.y;
    }

    public ClientMonsterCard GetMonsterCard()
    {
        return m_monsterCard;
    }

    public void initComponents(bool isLeader)
    {
        m_slot.SetMonsterCard(m_monsterCard, isLeader);
        m_slot.SetSelectSlotEvent(SlotEvent.kNone);
        // The cooldown starts full, so a newly set card is not usable until its turns are counted
        // down.
        m_remainTurn = m_monsterCard.skillActive.valueData.cooldown;
    }

    public void DisableCardSlot()
    {
        m_animator.enabled = false;
    }

    public bool IsUsable
    {
        get
        {
            // Usable only when no turns are left, a card is present, both the card and its skill
            // are allowed, and the slot is not already queued.
            return (m_remainTurn <= 0 && m_monsterCard != null && m_monsterCard.CanNotUseCard == false
                && m_monsterCard.CanNotUseSkill == false && m_isExpect == false);
        }
    }

    public bool IsExpect
    {
        get
        {
            return m_isExpect;
        }
        set
        {
            m_isExpect = value;
        }
    }

    public bool IsTouchable
    {
        get
        {
            // Touchable only while layer 0 rests in one of the two idle states, not during a
            // transition.
            return m_animator.GetCurrentAnimatorStateInfo(0).IsName("Enable Idle") || m_animator.GetCurrentAnimatorStateInfo(0).IsName("Disable Idle");
        }
    }

    public void SetDisableIdle()
    {
        if( IsUsable )
        {
            m_slot.DisplayEnableBorder(false);
            if (m_animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            {
                m_animator.Play("Disable Start");
            }
            else
            {
                m_animator.Play("Disable Idle");
            }

            transform.SetParent(m_enableParent);
        }
    }

    public void SetEnableIdle()
    {
        if( IsUsable )
        {
            // From Idle or Enable End, the border shows at once but Enable Start plays after a 0.5
            // second timer; from any other state the slot snaps straight to Enable Idle.
            if(m_animator.GetCurrentAnimatorStateInfo(0).IsName("Idle") || m_animator.GetCurrentAnimatorStateInfo(0).IsName("Enable End") )
            {
                var updateTimer = new UpdateTimer();

                m_slot.DisplayEnableBorder(true);
                updateTimer.Start(0.5f, () => { m_animator.Play("Enable Start"); }, false);
            }
            else
            {
                m_slot.DisplayEnableBorder(true);
                m_animator.Play("Enable Idle");
            }
            transform.SetParent(m_enableParent);
        }
    }

    public void Reset()
    {
        // Clears the card's attack factor, then the slot machine total and its display.
        if (m_monsterCard != null)
            m_monsterCard.AttackFactor = 0;

        ClearSlotMachinePoint();
    }

    public float GetBeforeSlotMachinePoint()
    {
        return m_beforeSlotMachinePoint;
    }

    public void SetSlotMachinePoint(float point, string colorCode = "")
    {
        m_imageSlotMachinePoint.enabled = true;

        StopCoroutine("slotMachinePointTextAnimation");
        // The total is added after the coroutine starts; the coroutine runs up to its first yield
        // immediately, so it reads the old total as its base.
        StartCoroutine("slotMachinePointTextAnimation", point);

        m_animatorSlotMachinePoint.Play("SlotmachinePointTextParent", 0, 0);

        m_beforeSlotMachinePoint += point;
    }

    public void StartAnimationRemainTurnText()
    {
        // With no turns left, the counter hides at once without a jump, and a negative count is
        // floored to zero.
        if( m_remainTurn <= 0 )
        {
            m_textReaminTurn.text = string.Empty;
            m_imageRemainingTurn.enabled = false;
            m_remainTurn = 0;
            return;
        }

        m_imageRemainingTurn.enabled = true;

        StopCoroutine("remainTurnTextAnimation");
        StartCoroutine("remainTurnTextAnimation");
    }

    public void ClearSlotMachinePoint()
    {
        StopCoroutine("slotMachinePointTextAnimation");

        m_textSlotMachinePoint.text = string.Empty;
        m_textSlotMachinePointShadow.text = string.Empty;
        m_imageSlotMachinePoint.enabled = false;

        m_beforeSlotMachinePoint = 0;
    }

    IEnumerator remainTurnTextAnimation()
    {
        float staticDelay = 0.2f;
        float delay = staticDelay;
        float halpDelay = staticDelay * 0.5f;

        Vector2 initPos = new Vector2(m_textReaminTurn.rectTransform.anchoredPosition.x, m_textRemainTurnInitPosY);
        m_textReaminTurn.rectTransform.anchoredPosition = initPos;

        var jumpPos = initPos;
        float jumpSpeed = 80.0f;

        while (delay > 0)
        {
            // Time is scaled to the 0.2 second span: the text rises for the first 0.1 second and
            // falls for the rest, peaking about 40 units up, e.g. roughly 6.7 units per frame at
            // 60 fps.
            float deltaTime = Time.deltaTime / staticDelay;

            delay -= Time.deltaTime;
            jumpPos.y += (delay >= halpDelay) ? jumpSpeed * deltaTime : -jumpSpeed * deltaTime;

            m_textReaminTurn.rectTransform.anchoredPosition = jumpPos;

            yield return null;
        }

        m_textReaminTurn.rectTransform.anchoredPosition = initPos;

        if( m_remainTurn <= 0 )
        {
            m_textReaminTurn.text = string.Empty;
        }
        else
        {
            m_textReaminTurn.text = string.Format("{0}", m_remainTurn);
        }
    }

    IEnumerator slotMachinePointTextAnimation(float point)
    {
        float staticDelay = 0.5f;
        float delay = staticDelay;

        // The count starts 70% of the way to the new total, and each frame closes a share of the
        // gap equal to frame time over 0.5 s; e.g. from 0 adding 100 it shows 70, reaches about 89
        // at 60 fps, then the final lines snap to 100.
        float adjustPoint = m_beforeSlotMachinePoint + point * 0.7f;
        float newSlotMachinePoint = m_beforeSlotMachinePoint + point;

        while (delay > 0)
        {
            float deltaTime = Time.deltaTime / staticDelay;

            m_textSlotMachinePoint.text = string.Format("{0:0}", (int)adjustPoint);
            m_textSlotMachinePointShadow.text = string.Format("{0:0}", (int)adjustPoint);

            delay -= Time.deltaTime;
            adjustPoint += (newSlotMachinePoint - adjustPoint) * (deltaTime);

            yield return null;
        }

        m_textSlotMachinePoint.text = string.Format("{0:0}", newSlotMachinePoint);
        m_textSlotMachinePointShadow.text = string.Format("{0:0}", newSlotMachinePoint);
    }

    public void TutorialCoolTimeSet(int setTurn)
    {
        m_remainTurn = setTurn;

        StartAnimationRemainTurnText();
    }

    public void SetCoolTime(int value = 1)
    {
        // A negative value adds turns; if the card was ready, Enable End plays to take it out of
        // the ready state. E.g. a remaining count of 1 with the default value becomes 0, which
        // hides the counter.
        if( value < 0 && m_remainTurn == 0)
        {
            m_animator.Play("Enable End");
        }
        m_remainTurn -= value;
        
        if (m_remainTurn < 0)
            m_remainTurn = 0;

        StartAnimationRemainTurnText();
    }

    private void resetCoolTime()
    {
        m_remainTurn = m_monsterCard.skillActive.valueData.cooldown;

        StartAnimationRemainTurnText();

        StartCoroutine("remainTurnTextAnimation");
    }

    public void AddCoolTime(int count)
    {
        m_remainTurn += count;

        StartAnimationRemainTurnText();

        StartCoroutine("remainTurnTextAnimation");
    }

    public void AutoPlayUseCard()
    {
        // Same steps as the immediate branch of OnClickCard, without checking or changing the
        // player's state.
        resetCoolTime();

        m_slot.DisplayEnableBorder(false);
        m_animator.Play("Enable End");
        transform.SetParent(m_disableParent);

        SkillActiveHelper.ApplyActiveSkill(m_monsterCard, null);
    }

    public void OnClickCard()
    {
        var player = (SlotMachinePlayer)DungeonManager.Instance.GetCurrentDungeon().GetUser();

        // While the player may act, a click spends the card at once and moves the player to the
        // disabled phase.
        if( IsUsable == true && IsExpect == false && player.GetState() == PlayerState.kEnablePlay )
        {
            player.ChangeState(PlayerState.kDisablePlay);

            resetCoolTime();

            m_slot.DisplayEnableBorder(false);
            m_animator.Play("Enable End");
            transform.SetParent(m_disableParent);

            SkillActiveHelper.ApplyActiveSkill(m_monsterCard, null);
        }
        else if(IsUsable && (IsExpect == false) && DungeonManager.Instance.AutoPlay == false && player.GetState() == PlayerState.kDisablePlay)
        {
            m_isExpect = true;

            player.ExpectCardList.Add(this);
            m_animator.Play("Enable End");
        }
    }

    public GameObject GetCardPassiveObject()
    {
        return m_cardPassiveObejct;
    }
}
