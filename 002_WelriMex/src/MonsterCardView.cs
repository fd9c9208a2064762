/*
 * Owns the row of monster card slots and routes turn and touch events to them. Init must run
 * first: it finds the skill popup in the in-game UI and binds each slot to its deck card, or to
 * the friend card after the first four, along with matching enable and disable parents. Pointer
 * handlers turn a long press into the hover description and a short tap into the confirm popup or
 * a message. AutoPlay picks a card or attacks when automatic play is on. Other methods pass
 * cooldown, idle and reset changes to every slot, or look slots up by index, card or weapon type.
 */
using System.Collections;
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;

public class MonsterCardView : MonoBehaviour
{
    [SerializeField] private List<MonsterCardSlot> m_slots;
    [SerializeField] private MonsterCardSlotDescription m_description;
    [SerializeField] private MonsterCardSlotPopup m_popup;

    /// <summary>
    /// Parallel to m_slots by index; Init uses entry i for slot i, so each list must hold at least
    /// as many entries as m_slots.
    /// </summary>
    [SerializeField] private List<Transform> m_enableParents;
    [SerializeField] private List<Transform> m_disableParents;

    /// <summary>
    /// Returns true when an open popup was closed, so the back press counts as consumed.
    /// </summary>
    public bool OnBackPressed()
    {
        if (null != m_popup && m_popup.IsEnable)
        {
            m_popup.OnClickCancel();
            return true;
        }

        return false;
    }

    public void Init()
    {
        m_popup = ((UIInGame)TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame)).transform.FindChild("ActiveSkill Popup").GetComponent<MonsterCardSlotPopup>();
        var monsterCards = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards();

        int idx = 0;
        foreach (var slot in m_slots)
        {
            // Slots 0 to 3 take the current deck in order, with slot 0 as leader; any later slot
            // gets the friend card.
            if( idx < 4 )
                slot.Initalize(m_disableParents[idx], m_enableParents[idx], monsterCards[idx], (idx == 0) ? true : false );
            else
                slot.Initalize(m_disableParents[idx], m_enableParents[idx], TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FriendMonsterCard, false);
            idx += 1;
        }
    }

    public void EnableMonsterCard()
    {
        foreach(var slot in m_slots)
        {
            slot.SetEnableIdle();
        }
    }

    public void DisableMonsterCard()
    {
        foreach (var slot in m_slots)
        {
            slot.SetDisableIdle();
        }
    }
    public void AddCoolTime(int count)
    {
        foreach( var slot in m_slots)
        {
            slot.AddCoolTime(count);
        }
    }

    public void PointerDownMonsterCard(int index)
    {
        StartCoroutine("displaySlotDescription", m_slots[index]);
    }

    IEnumerator displaySlotDescription(MonsterCardSlot slot)
    {
        // WaitForSeconds uses scaled time, so waiting timeScale seconds takes about one real
        // second, e.g. 2 scaled seconds at timeScale 2.
        yield return new WaitForSeconds((1.0f) * Time.timeScale);

        m_description.SetMonsterCardSlot(slot);
    }

    public void PointerEnterMonsterCard(int index)
    {
        if( m_description.IsEnable)
        {
            m_description.SetMonsterCardSlot(m_slots[index]);
        }
    }

    public void PointUpMonsterCard(int index)
    {
        // Releasing before the wait ends cancels the long press; an open description is closed and
        // no popup opens.
        StopCoroutine("displaySlotDescription");

        if ( m_description.IsEnable )
        {
            m_description.Display(false);
        }
        else
        {
            var player = (SlotMachinePlayer)DungeonManager.Instance.GetCurrentDungeon().GetUser();

            // A usable card opens the popup only in manual play during either player phase; an
            // unusable card during the player's turn gets a not-ready message, and every other
            // case gets a cannot-use message.
            if (m_slots[index].IsUsable && 
                (player.GetState() == PlayerState.kEnablePlay || player.GetState() == PlayerState.kDisablePlay) 
                && DungeonManager.Instance.AutoPlay == false)
            {
                m_popup.SetMonsterCardSlot(m_slots[index]);
            }
            else if (m_slots[index].IsUsable == false && player.GetState() == PlayerState.kEnablePlay)
            {
                UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_skillisnotready"));
            }
            else
            {
                UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_cannotuseskill"));
            }

            if (TutorialManager.Instance.GetCurrentTutorial() == TutorialType.kTutorial)
            {
                TutorialManager.Instance.GetTutorialCanvas().OnDelayAction();
            }

        }
    }

    public void ForceCloseSkillPopup()
    {
        m_popup.Display(false);
    }

    public bool GetUsable(WeaponType type)
    {
        // Type value 1 maps to slot 0, 2 to slot 1, and so on.
        return m_slots[((int)type)-1].IsUsable;
    }

    public void SetMonsterCardValue(MonsterCardSlot slot)
    {
        // With the default argument, this takes one turn off the slot's cooldown.
        slot.SetCoolTime();
    }

    public void ResetSlot()
    {
        foreach( var slot in m_slots )
        {
            slot.Reset();
        }
    }

    public List<MonsterCardSlot> GetSlots()
    {
        return m_slots;
    }

    public MonsterCardSlot GetMonsterSlot(int index)
    {
        return m_slots[index];
    }

    public MonsterCardSlot GetMonsterSlotForMonsterCard(ClientMonsterCard monsterCard)
    {
        foreach (var slot in m_slots)
        {
            // Returns the first slot whose card equals the given one by ==, or null if none does.
            if (slot.GetMonsterCard() == monsterCard)
            {
                return slot;
            }
        }
        return null;
    }

    public List<MonsterCardSlot> GetWeaponSlots(WeaponType type)
    {
        List<MonsterCardSlot> list = new List<MonsterCardSlot>();

        foreach(var slot in m_slots)
        {
            if (slot.GetMonsterCard() == null)
                continue;
            
            // The card's symbol is read as a WeaponType; empty slots are skipped above.
            if( (WeaponType)(slot.GetMonsterCard().Data.symbol) == type)
            {
                list.Add(slot);
            }
        }

        return list;
    }

    public void AutoPlay()
    {
        if (DungeonManager.Instance.GetCurrentDungeon().CheckExistEnemy() == false)
            return;

        if ( DungeonManager.Instance.AutoPlay == true )
        {
            List<MonsterCardSlot> useableSlots = new List<MonsterCardSlot>();

            foreach( var slot in m_slots )
            {
                if( slot.IsUsable )
                {
                    useableSlots.Add(slot);
                }
            }

            // The first usable slot in list order is spent; if none is usable, the turn goes to a
            // normal attack.
            if( useableSlots.Count != 0 )
                useableSlots[0].AutoPlayUseCard();
            else
                attack();
        }
        else
        {
            var player = (SlotMachinePlayer)DungeonManager.Instance.GetCurrentDungeon().GetUser();
            // With automatic play off, control returns to the player.
            player.ChangeState(PlayerState.kEnablePlay);
        }
    }

    void attack()
    {
        var player = (SlotMachinePlayer)DungeonManager.Instance.GetCurrentDungeon().GetUser();
        // Sets kEnablePlay first, then triggers the bottom menu's attack button as a tap would.
        player.ChangeState(PlayerState.kEnablePlay);

        UIInGame uiInGame = ((UIInGame)TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame));
        uiInGame.GetBottomMenuView().OnClickAttackButton();
    }

    void revive()
    {
        var creatures = DungeonManager.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures();

        for( int i = 0; i < creatures.Count; ++i)
        {
            if( creatures[i].IsDie() )
            {
                // Each dead creature in the user's group is switched to the revive state.
                creatures[i].ChangeState(CreatureState.kRevive);
            }
        }
    }

}
