/*
 * Shows a ranked player's deck in a fixed list of card slots, placed vertically by SetPositionY
 * and toggled by Display. SetMonsterCardDeck builds a client card per deck entry and attaches
 * matching equipment. It then wires each slot's selection to the callback set with
 * SetOnSelectedMonsterCardSlot.
 */
using System.Collections.Generic;
using UnityEngine;
using WelriMex.Logic;

public class UIInfiniteDungeonRankDeckViewer : MonoBehaviour
{
    [SerializeField]
    private List<UIMonsterCardSlot> m_monsterCardSlotList = null;
    [SerializeField]
    private RectTransform m_rect = null;

    /// <summary>
    /// Optional; while null, slot selections are ignored.
    /// </summary>
    private System.Action<int, ClientMonsterCard> m_onSelectedMonsterCardSlot = null;

    public void SetOnSelectedMonsterCardSlot(System.Action<int, ClientMonsterCard> onSelectedMonsterCardSlot)
    {
        m_onSelectedMonsterCardSlot = onSelectedMonsterCardSlot;
    }

    private void onSelectedMonsterCardSlot(int index, ClientMonsterCard monsterCard)
    {
        if (null != m_onSelectedMonsterCardSlot)
        {
            m_onSelectedMonsterCardSlot(index, monsterCard);
        }
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public bool IsEnabled()
    {
        return gameObject.activeSelf;
    }

    public void SetPositionY(float y)
    {
        // Only the vertical anchored position changes; x is kept.
        m_rect.anchoredPosition = new Vector2(m_rect.anchoredPosition.x, y);
    }

    public void SetMonsterCardDeck(List<MonsterCardInfo> deck, List<EquipmentInfo> equipmentInfos)
    {
        // Entries past the slot count are skipped, null entries hide their slot, and slots past
        // deck.Count are left as they were.
        for (int i = 0; i < deck.Count; ++i)
        {
            if (i < m_monsterCardSlotList.Count)
            {
                if (null != deck[i])
                {
                    ClientMonsterCard monsterCard = new ClientMonsterCard(0, deck[i]);

                    // Equipment is looked up by equipId only when the card has a nonzero equip
                    // value and a list was given; the first match is applied.
                    if (deck[i].equip != 0 && null != equipmentInfos)
                    {
                        EquipmentInfo equipmentInfo = equipmentInfos.Find((EquipmentInfo equipment) =>
                            {
                                return equipment.equipId == deck[i].equip;
                            });

                        monsterCard.UpdateEquipment(equipmentInfo);
                    }

                    // Only slot 0 passes true as the second argument; each slot reports its own
                    // index when selected.
                    m_monsterCardSlotList[i].SetMonsterCard(monsterCard, i == 0);
                    m_monsterCardSlotList[i].SetSelectSlotEvent(i, onSelectedMonsterCardSlot);
                    m_monsterCardSlotList[i].gameObject.SetActive(true);
                }
                else
                {
                    m_monsterCardSlotList[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
