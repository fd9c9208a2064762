/*
 * Plays the reveal animation for one summoned monster card and relays the animation's end to a
 * callback. SetMonsterCard looks up the card's data by dataId, sets the portrait and grade icon,
 * restarts the start state from time zero and activates the object. AnimationDone invokes whatever
 * callback SetAnimationDoneEvent stored last.
 */
using System;
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;
using UnityEngine;
using UnityEngine.UI;

public class UIMonsterCardGachaEffect : MonoBehaviour
{

    #region Declaration

    [SerializeField] private Image m_imageMonsterCardPortrait;
    [SerializeField] private Image m_imageMonsterCardGradeIcon;
    [SerializeField] private List<Sprite> m_spriteListGradeIcon;
    [SerializeField] private Animator m_animator;
    [SerializeField] private string m_startAnimationStateName;
    private Action m_animationDone;

    #endregion
    #region Public Method

    public void SetMonsterCard(MonsterCardInfo monsterCardInfo)
    {
        // The dictionary indexer throws KeyNotFoundException if dataId has no entry.
        MonsterCardData monsterCardData = TMonoSingleton<LogicDataManager>.Instance.MonsterCardDataStorage.MonsterCardDataDict[(int)monsterCardInfo.dataId];

        setMonsterCardPortrait(CommonDCUILogic.GetMonsterCardPortrait(monsterCardData.portrait, monsterCardData.portraitassetname));
        setMonsterCardGradeIcon((int)monsterCardInfo.grade);
        // Layer 0 and normalized time 0 restart the state from its beginning, even if it is
        // already playing.
        m_animator.Play(m_startAnimationStateName, 0, 0);
        base.gameObject.SetActive(true);
    }

    #endregion
    #region Private Method

    private void setMonsterCardPortrait(Sprite sprite)
    {
        m_imageMonsterCardPortrait.EnableSprite(sprite, false);
    }

    private void setMonsterCardGradeIcon(int grade)
    {
        // Grade is 1-based: grade 1 uses sprite index 0.
        m_imageMonsterCardGradeIcon.EnableSprite(m_spriteListGradeIcon[grade-1], true);
    }

    #endregion
    #region Interface Implementation

    public void SetAnimationDoneEvent(Action animationDone)
    {
        // Replaces any earlier callback; passing null makes AnimationDone do nothing.
        m_animationDone = animationDone;
    }

    public void AnimationDone()
    {
        if (m_animationDone != null)
        {
            m_animationDone();
        }
    }

    #endregion
}
