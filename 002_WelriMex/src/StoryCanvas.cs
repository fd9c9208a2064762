using System;
using System.Collections;
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// The canvas a battle story is told on. delayTime is how long a creature takes to walk in or out.
/// Each step of the story shows its line; a step whose action is an appearance or a leave walks its
/// creature in or out (the creature's walk goes on with the story through StartStory), any other step goes
/// on after its timing; after the last step the battle goes on.
/// </summary>
public class StoryCanvas : MonoBehaviour
{
    public float delayTime = 1f;

    [SerializeField]
    private GameObject m_objectBoss = null;
    [SerializeField]
    private Text m_textDialog = null;

    private List<StoryDetailData> m_details;
    private int m_detailIndex;
    private Dungeon m_dungeon;
    private Action m_storyDone;

    public void PlayStory(StoryData data, Dungeon dungeon, Action storyDone)
    {
        m_details = data.detailStoryDataList;
        m_detailIndex = 0;
        m_dungeon = dungeon;
        m_storyDone = storyDone;
        gameObject.SetActive(true);
        playDetail();
    }

    /// <summary>
    /// Shows the canvas and goes on with the story told, if any.
    /// </summary>
    public void StartStory()
    {
        gameObject.SetActive(true);
        if (null != m_details)
        {
            m_detailIndex++;
            playDetail();
        }
    }

    public void ClearBoss()
    {
        m_objectBoss.SetActive(false);
    }

    private void playDetail()
    {
        if (m_detailIndex >= m_details.Count)
        {
            m_details = null;
            gameObject.SetActive(false);
            m_storyDone();
            return;
        }

        StoryDetailData detail = m_details[m_detailIndex];
        m_textDialog.text = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(detail.dialog);

        StoryActionType actionType = (StoryActionType)detail.action_type;
        Creature creature = findCreature((StoryObjectType)detail.object_type, detail.object_id);
        if (null != creature && (actionType == StoryActionType.kAppear || actionType == StoryActionType.kLeave))
        {
            creature.GetStateController().ChangeState(actionType == StoryActionType.kAppear ? CreatureState.kAppear : CreatureState.kDisappear, true);
        }
        else
        {
            StartCoroutine(goOnAfter(detail.timing));
        }
    }

    private IEnumerator goOnAfter(float timing)
    {
        yield return new WaitForSeconds(timing);
        StartStory();
    }

    /// <summary>
    /// The player's character, or the enemy monster standing at object_id.
    /// </summary>
    private Creature findCreature(StoryObjectType objectType, int objectId)
    {
        if (objectType == StoryObjectType.kCharacter)
        {
            return m_dungeon.GetUser().GetCreatureGroup().GetCreatures().Find(creature => creature.GetCreatureType() == CreatureType.kCharacter);
        }
        if (objectType == StoryObjectType.kMonster)
        {
            return m_dungeon.GetEnemy().GetCreatureGroup().GetCreatures().Find(creature => creature.GetInfo().pos == objectId);
        }
        return null;
    }
}
