/*
 * SetExploration clears any pick and draws both lists. The player then taps an inventory card,
 * which is remembered and bordered, and taps a team slot, which writes that card into the
 * exploration's temporary team and redraws everything. Edits go straight into
 * tempEquippedMonsterCards of the exploration object, so other holders of that object see them at
 * once. Inventory slots are pooled clones of a hidden template.
 */
using System.Collections.Generic;
using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// Edits an exploration's team: a tapped team slot takes the card picked in the player's card list
/// (or is emptied when none is picked).
/// </summary>
public class UIExplorationEditDeckView : MonoBehaviour
{
    [SerializeField] private List<UIMonsterCardSlot> m_memberSlots = new List<UIMonsterCardSlot>();
    [SerializeField] private UIMonsterCardSlot m_inventorySlotTemplate;

    private readonly List<UIMonsterCardSlot> m_inventorySlots = new List<UIMonsterCardSlot>();
    private ClientExploration m_exploration;
    private ClientMonsterCard m_pickedMonsterCard;

    public void SetExploration(ClientExploration exploration)
    {
        m_exploration = exploration;
        m_pickedMonsterCard = null;
        drawMembers();
        drawInventory();
    }

    public ClientExploration GetExploration()
    {
        return m_exploration;
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    private void drawMembers()
    {
        for (int i = 0; i < m_memberSlots.Count; ++i)
        {
            // Team slots beyond the length of the team array show empty, and onSelectMemberSlot
            // ignores taps on them.
            m_memberSlots[i].SetMonsterCard(i < m_exploration.tempEquippedMonsterCards.Length ? m_exploration.tempEquippedMonsterCards[i] : null);
            m_memberSlots[i].SetSelectSlotEvent(i, onSelectMemberSlot);
        }
    }

    /// <summary>
    /// Lists the player's cards that are not on an expedition.
    /// </summary>
    private void drawInventory()
    {
        m_inventorySlotTemplate.gameObject.SetActive(false);
        List<ClientMonsterCard> cards = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCards.FindAll(card => card.ExploreId == 0);
        for (int i = 0; i < cards.Count; ++i)
        {
            // Slots are cloned only when the list outgrows the pool and are reused otherwise. The
            // second loop hides slots left over from a longer list: with 5 pooled slots and 3
            // cards, slots 3 and 4 are hidden.
            if (m_inventorySlots.Count <= i)
            {
                m_inventorySlots.Add(InstantiationHelper.Instantiate<UIMonsterCardSlot>(m_inventorySlotTemplate.gameObject, m_inventorySlotTemplate.transform.parent, false));
            }
            m_inventorySlots[i].gameObject.SetActive(true);
            m_inventorySlots[i].SetMonsterCard(cards[i]);
            m_inventorySlots[i].SetSelectSlotEvent(i, onSelectInventorySlot);
            m_inventorySlots[i].DisplayEnableBorder(false);
        }
        for (int i = cards.Count; i < m_inventorySlots.Count; ++i)
        {
            m_inventorySlots[i].gameObject.SetActive(false);
        }
    }

    private void onSelectInventorySlot(int index, ClientMonsterCard monsterCard)
    {
        m_pickedMonsterCard = monsterCard;
        for (int i = 0; i < m_inventorySlots.Count; ++i)
        {
            m_inventorySlots[i].DisplayEnableBorder(i == index);
        }
    }

    private void onSelectMemberSlot(int index, ClientMonsterCard monsterCard)
    {
        if (index < m_exploration.tempEquippedMonsterCards.Length)
        {
            // A null pick empties the slot. The pick is then dropped and the redraw clears all
            // borders, so each placement needs a new pick.
            m_exploration.tempEquippedMonsterCards[index] = m_pickedMonsterCard;
            m_pickedMonsterCard = null;
            drawMembers();
            drawInventory();
        }
    }
}
