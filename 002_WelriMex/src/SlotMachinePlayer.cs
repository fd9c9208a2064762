/*
 * Represents the user's side of a battle: it owns a normal slot machine, the main character
 * creature and hidden copies of the deck cards' creatures, and runs the slot event that walks a
 * path across the five wheels. The event moves wheel by wheel: SetCurrentWheelIndex starts it,
 * MakeSlotIndex picks a row on the current wheel next to the previous pick and records it,
 * DisplaySlotEvent animates that slot, and DrawBoarder and DrawLine trace the picked path on the
 * pay line. SpinStop, ForceStopSpin and EventComboFailed end the event through the stored
 * callback, and CheckLuckySlot tests the last wheel against the expected symbol.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using WelriMex.Logic;
using PelbeLor.Library;

public class SlotMachinePlayer : Player
{
	protected SlotMachineNormal m_slotMachine;
    /// <summary>
    /// Callback run when the slot event ends; set by SetSpinStopAction and invoked by SpinStop,
    /// ForceStopSpin and DisplaySlotEvent.
    /// </summary>
    private Action m_spinStopAction;
    /// <summary>
    /// Weapon symbols with no matching card in the current deck or friend card; filled once in the
    /// constructor.
    /// </summary>
    private List<SlotType> m_disableSlotTypeList;
    public List<Creature> AnimationDummyCreatureList = null;
    /// <summary>
    /// Expected symbol for the event, compared by CheckLuckySlot against the spin result on the
    /// last wheel.
    /// </summary>
    private SlotType m_currentEventSlotType;

    /// <summary>
    /// Wheel the event is on; advanced by MakeWheelIndex and compared against 4 by DisplaySlotEvent
    /// and CheckLuckySlot.
    /// </summary>
    private int m_currentEventWheelIndex;
    /// <summary>
    /// Row picked on the current wheel, normally 0 to 3, or -1 when a tutorial story entry gives
    /// slot_select 0.
    /// </summary>
    private int m_currentEventSlotIndex;

    /// <summary>
    /// One row per wheel visited, in wheel order, so entry i is the row picked on wheel i;
    /// recreated when MakeSlotIndex is called with isFirst.
    /// </summary>
    private List<int> m_eventSlotIndexList;
    public bool IsEventPlaying = false;
    public bool IsPerfect = false; //이벤트 대신 러키 슬롯 성공시 퍼펙트 판정하기 위해 사용

    public List<MonsterCardSlot> ExpectCardList;

    public SlotMachinePlayer(BattlePlayerInfo info) : base(info)
	{
		m_slotMachine = SlotMachineFactory.CreateSlotMachine(info.slotmachineInfo) as SlotMachineNormal;

        ExpectCardList = new List<MonsterCardSlot>();
        Creature creature = CreatureFactory.CreateCreature(info.characterInfo);

        m_creatureGroup.AddCreature(creature);
        m_creatureGroup.SetCreatureBatchs(2);// default creature batch id = 2; 

        // The deck cards' creatures stay hidden until a card's skill calls its creature on stage.
        AnimationDummyCreatureList = new List<Creature>();
        foreach (CreatureInfo cardInfo in info.creatureInfos)
        {
            Creature dummy = CreatureFactory.CreateCreature(cardInfo);
            dummy.GetRenderer().SetActive(false);
            AnimationDummyCreatureList.Add(dummy);
        }

        setDisableSlotTypeList();
    }

    public SlotMachineNormal SlotMachine { get { return m_slotMachine; } }

    /// <summary>
    /// Marks each of the four weapon symbols disabled unless some card in the current deck, or the
    /// friend card if there is one, carries that symbol. For example a deck whose cards carry only
    /// sword and wand symbols leaves bow and hammer in the list. The friend card is appended to the
    /// list returned by GetCurrentDeckCards.
    /// </summary>
    private void setDisableSlotTypeList()
    {
        m_disableSlotTypeList = new List<SlotType>();
        List<ClientMonsterCard> monsterList = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards();

        if (TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FriendMonsterCard != null)
        {
            monsterList.Add(TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FriendMonsterCard);
        }

        foreach (SlotType itemValue in Enum.GetValues(typeof(SlotType)))
        {
            if (itemValue == SlotType.kBow || itemValue == SlotType.kHammer || itemValue == SlotType.kWand || itemValue == SlotType.kSword)
            {
                bool isDisable = true;
                for (int i = 0; i < monsterList.Count; i++)
                {
                    // Null deck entries are skipped; a card matches when its symbol number equals
                    // the enum's integer value.
                    if (monsterList[i] != null && monsterList[i].Data.symbol == (int)itemValue)
                    {
                        isDisable = false;
                        break;
                    }
                }

                if (isDisable == true)
                {
                    m_disableSlotTypeList.Add(itemValue);
                }
            }
        }
    }

    public void SetSpinStopAction(Action action)
    {
        m_spinStopAction = action;
    }

    public void SpinStop()
    {
        // Fires only while an event is playing, so a second call after the event has ended does
        // nothing; the flag is cleared first so the callback sees the event as over.
        if (m_spinStopAction != null && IsEventPlaying)
        {
            IsEventPlaying = false;
            m_spinStopAction();
        }
    }

    public void ForceStopSpin()
    {
        // Unlike SpinStop, fires the callback whether or not an event is playing.
        if (m_spinStopAction != null)
        {
            IsEventPlaying = false;
            m_spinStopAction();
        }
    }

    /// <summary>
    /// Returns true when the symbol is usable and false when it is in the disabled list.
    /// </summary>
    public bool CheckDisable(SlotType type)
    {
        if (m_disableSlotTypeList.Contains(type) == true)
            return false;

        return true;
    }

    public int GetCurrentWheelIndex()
    {
        return m_currentEventWheelIndex;
    }

    /// <summary>
    /// Also marks the event as playing, which MakeSlotIndex needs in order to pick a new row
    /// instead of repeating the previous one.
    /// </summary>
    public void SetCurrentWheelIndex(int index)
    {
        m_currentEventWheelIndex = index;
        IsEventPlaying = true;
    }

    public int GetCurrentSlotIndex()
    {
        return m_currentEventSlotIndex;
    }

    public void MakeWheelIndex()
    {
        m_currentEventWheelIndex++;
    }

    /// <summary>
    /// Picks the event row on the current wheel and appends it to the path list. With isFirst any
    /// unfixed, unlocked row 0 to 3 qualifies and the list and IsPerfect are reset; otherwise only
    /// free rows within one of the previous pick qualify, e.g. previous row 2 gives candidates 1, 2
    /// and 3. The first call of an event must pass isFirst so the list exists.
    /// </summary>
    public void MakeSlotIndex(bool isFirst = false)
    {
        List<SlotRenderer> eventSlotList = new List<SlotRenderer>();

        if (isFirst)
        {
            for (int slotIndex = 0; slotIndex < 4; slotIndex++)
            {
                if (!m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex).GetIsFixOrLock())
                {
                    eventSlotList.Add(m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex));
                }
            }

            IsPerfect = false;
            m_eventSlotIndexList = new List<int>();
        }
        else
        {
            if (m_currentEventSlotIndex == 0)
            {
                for (int slotIndex = 0; slotIndex < 2; slotIndex++)
                {
                    if (!m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex).GetIsFixOrLock())
                    {
                        eventSlotList.Add(m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex));
                    }
                }
            }
            else if (m_currentEventSlotIndex == 1)
            {
                for (int slotIndex = 0; slotIndex < 3; slotIndex++)
                {
                    if (!m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex).GetIsFixOrLock())
                    {
                        eventSlotList.Add(m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex));
                    }
                }
            }
            else if (m_currentEventSlotIndex == 2)
            {
                for (int slotIndex = 1; slotIndex < 4; slotIndex++)
                {
                    if (!m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex).GetIsFixOrLock())
                    {
                        eventSlotList.Add(m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex));
                    }
                }
            }
            else if (m_currentEventSlotIndex == 3)
            {
                for (int slotIndex = 2; slotIndex < 4; slotIndex++)
                {
                    if (!m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex).GetIsFixOrLock())
                    {
                        eventSlotList.Add(m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex));
                    }
                }
            }

        }

        // With no free candidate, or the event already stopped, the previous row is repeated in
        // the list and the event ends, so the list still gets one entry per wheel.
        if (eventSlotList.Count == 0 || IsEventPlaying == false)
        {
            m_eventSlotIndexList.Add(m_currentEventSlotIndex);
            IsEventPlaying = false;
        }
        else
        {
            TutorialType currentTuto = TMonoSingleton<TutorialManager>.Instance.GetCurrentTutorial();

            // 튜토리얼 특정 단계에서는 슬롯비율 값을 정해진 결과로 출력한다.
            if (TMonoSingleton<TutorialManager>.Instance.isPlayingTutorial && LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict.ContainsKey((int)currentTuto)
                && LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict[(int)currentTuto].slot_story != 0)
            {
                // The story value is used as it is, without checking it against the free
                // candidates.
                int i = LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict[(int)currentTuto].slot_story;

                if (TMonoSingleton<DungeonManager>.Instance.IsRespin == true)
                {
                    // On a respin the story id is replaced by the fixed entry 101.
                    i = 101;
                    
                }

                m_currentEventSlotIndex = LogicDataManager.Instance.SlotMachineStoryDataStorage.SlotMachineStoryDataDict[i].storyDic[TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().CurrentSlotTurnIndex].wheelList[m_currentEventWheelIndex].slot_select;
                // Story data counts rows from 1, so the value is shifted to a 0-based row;
                // slot_select 0 becomes -1, which DisplaySlotEvent handles by ending the event.
                m_currentEventSlotIndex -= 1;
            }
            else
            {
                // The random value indexes the candidate list, so only free rows can be picked on
                // this path.
                int range = RandomUtility.GenerateRange(0, eventSlotList.Count);
                m_currentEventSlotIndex = eventSlotList[range].GetSlotIndex();
            }

            
            m_eventSlotIndexList.Add(m_currentEventSlotIndex);
            IsEventPlaying = true;
        }
    }

    public void EventComboFailed()
    {
        if (UISettingsPopup.ComboFailedVibration == true)
        {
            UnityEngine.Handheld.Vibrate();
        }

        this.SlotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DisableAllBorder();
        this.SlotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DisablePayLine(0);
        SlotEffectOff();
        ForceStopSpin();
    }

    public void DisplaySlotEvent()
    {
        List<SlotRenderer> eventSlotList = new List<SlotRenderer>();

        for (int slotIndex = 0; slotIndex < 3; slotIndex++)
        {
            if (!m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex).GetIsFixOrLock())
            {
                eventSlotList.Add(m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(slotIndex));
            }
        }

        // The slot event is shown only for wheels up to 4 in manual play outside fever; in any
        // other case nothing is animated here.
        if (m_currentEventWheelIndex <= 4 && TMonoSingleton<DungeonManager>.Instance.AutoPlay == false
            && TMonoSingleton<DungeonManager>.Instance.IsFever == false)
        {
            // -1 means no row was chosen, so the event stops and the stop callback runs after one
            // second, but only if a dungeon is still loaded by then.
            if (m_currentEventSlotIndex == -1)
            {
                IsEventPlaying = false;
                UpdateTimer timer2 = new UpdateTimer();
                timer2.Start(1f, delegate
                {
                    if (TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon() != null)
                    {
                        m_spinStopAction();
                    }
                });
            }
            else
            {
                m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(m_currentEventWheelIndex).GetSlot(m_currentEventSlotIndex).PlaySlotAnimation();
            }
        }


        
    }

    public void DrawAllBoarder()
    {
        // Draws a border on each of the five wheels from the path list, so the list must hold at
        // least five entries.
        for (int i = 0; i < 5; ++i)
        {
            m_slotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DrawFocusBorder(i, m_eventSlotIndexList[i]);
        }
    }

    public void DrawBoarder()
    {
        // The newest entry's position in the list is also its wheel index.
        m_slotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DrawFocusBorder(m_eventSlotIndexList.Count-1, m_eventSlotIndexList[m_eventSlotIndexList.Count - 1]);
    }

    public void DrawLine(bool lastLine = false)
    {
        // On the last wheel the newest two picks are joined; otherwise the line lags one wheel
        // behind. For example with entries [1, 2, 2] and lastLine false, the line runs on wheel 0
        // from row 1 to row 2.
        if(lastLine == true)
        {
            //페이라인 그림
            m_slotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DrawFocusLine(m_eventSlotIndexList.Count - 2, 
                                                                                        m_eventSlotIndexList[m_eventSlotIndexList.Count - 2], 
                                                                                        m_eventSlotIndexList[m_eventSlotIndexList.Count - 1]);
        }
        else
        {
            // Needs three entries so the lagging pair exists; with fewer nothing is drawn.
            if (m_eventSlotIndexList.Count > 2)
            {

                //페이라인 그림
                m_slotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DrawFocusLine(m_eventSlotIndexList.Count - 3, 
                                                                                        m_eventSlotIndexList[m_eventSlotIndexList.Count - 3], 
                                                                                        m_eventSlotIndexList[m_eventSlotIndexList.Count - 2]);
            }
        }

        
    }

    public void SlotEffectOff()
    {
        // Turns off the event effect on all 20 slots, five wheels by four rows.
        for (int wheelIndex = 0; wheelIndex < 5; ++wheelIndex)
        {
            for (int slotIndex = 0; slotIndex < 4; ++slotIndex)
            {
                m_slotMachine.GetSlotMachineRenderer().GetWheelRenderer(wheelIndex).GetSlot(slotIndex).EventSlotOff();
            }
        }
    }

    public SlotType GetCurrentEventSlotType() { return m_currentEventSlotType; }
    public void SetCurrentEventSlotType(SlotType type) { m_currentEventSlotType = type; }
    public List<SlotType> GetDisableSlotTypes() { return m_disableSlotTypeList; }
    public List<int> GetEventSlotIndexList() { return m_eventSlotIndexList; }

    public bool CheckLuckySlot()
    {
        // True only on wheel 4 when the spin result symbol at the picked row matches the expected
        // event symbol.
        if(m_currentEventWheelIndex == 4)
        {
            SlotMachineSpinResult result;
            result = SlotMachine.GetResult();

            SlotType slotType = result.wheels[m_currentEventWheelIndex].slots[m_currentEventSlotIndex];

            if(slotType == m_currentEventSlotType)
            {
                return true;
            }
        }

        return false;
    }

    public override PlayerType GetPlayerType()
	{
		return PlayerType.kSlotMachine;
	}

    public override int TurnOrder()
	{
		return 1; // user first
	}

    /// <summary>
    /// Only switches to kTurnOn; the registered turn-on processor does the work, and IsTurnFinish
    /// then waits for kTurnFinish.
    /// </summary>
    public override void OnTurn()
	{
        ChangeState(PlayerState.kTurnOn, false);
	}

    public override bool IsTurnFinish()
	{
        return PlayerState.kTurnFinish == GetState();
	}
}
