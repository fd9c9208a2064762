/*
 * setExploration fills in the name and one slot per team member from the exploration's temporary
 * team. PlayStartAnimation restarts the Start state and then calls the done event that the cave
 * screen registered. The slots here only show cards, because their select event is cleared.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// An exploration before it starts: its name and the team picked for it; the start animation
/// tells the cave screen when it is done.
/// </summary>
public class UIExplorationDetailView : MonoBehaviour
{
    private const float startAnimationTime = 1.0f;

    [SerializeField] private Text m_textName;
    [SerializeField] private Animator m_animator;
    [SerializeField] private List<UIMonsterCardSlot> m_memberSlots = new List<UIMonsterCardSlot>();

    private ClientExploration m_exploration;
    private Action m_startAnimationDone;

    public void SetStartAnimationDoneEvent(Action startAnimationDone)
    {
        m_startAnimationDone = startAnimationDone;
    }

    public void setExploration(ClientExploration exploration)
    {
        m_exploration = exploration;
        m_textName.text = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(exploration.questData.name);
        for (int i = 0; i < m_memberSlots.Count; ++i)
        {
            // Slots past the end of the team array are shown empty.
            m_memberSlots[i].SetMonsterCard(i < exploration.tempEquippedMonsterCards.Length ? exploration.tempEquippedMonsterCards[i] : null);
            m_memberSlots[i].SetSelectSlotEvent(i, null);
        }
    }

    public ClientExploration GetExploration()
    {
        return m_exploration;
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void PlayStartAnimation()
    {
        m_animator.Play("Start", 0, 0f);
        // A timer started with startAnimationTime decides when the animation counts as done, not
        // the animator. The field is read when the timer fires, so a later
        // SetStartAnimationDoneEvent still takes effect.
        new UpdateTimer().Start(startAnimationTime, delegate
        {
            if (null != m_startAnimationDone)
            {
                m_startAnimationDone();
            }
        });
    }
}
