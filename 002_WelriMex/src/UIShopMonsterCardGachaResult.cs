/*
 * Lists the monster cards from a summon's reward, one slot per card. Slots are cloned from a
 * hidden template as needed and kept for the next result, and the okay button closes the view.
 */
using System.Collections.Generic;
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// Shows the monster cards a summon gave, one slot each.
/// </summary>
public class UIShopMonsterCardGachaResult : UIBase
{
    [SerializeField] private UIMonsterCardSlot m_slotTemplate;

    private readonly List<UIMonsterCardSlot> m_slots = new List<UIMonsterCardSlot>();

    public override void Initialize()
    {
        m_isInitialized = true;
        // The template stays hidden and serves only as the source for clones placed under the same
        // parent.
        m_slotTemplate.gameObject.SetActive(false);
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
        return UIType.kGachaResultView;
    }

    public void SetResult(RewardResultInfo rewardResult, StoreSummonInfo storeSummonInfo, StoreSummonStockInfo storeSummonStockInfo, bool isFree)
    {
        List<MonsterCardInfo> cards = rewardResult.monsterCardList;
        for (int i = 0; i < cards.Count; ++i)
        {
            // Slots are created on demand and never destroyed, so a later result reuses them.
            if (m_slots.Count <= i)
            {
                m_slots.Add(InstantiationHelper.Instantiate<UIMonsterCardSlot>(m_slotTemplate.gameObject, m_slotTemplate.transform.parent, false));
            }
            m_slots[i].gameObject.SetActive(true);
            m_slots[i].SetMonsterCard(UserManager.Instance.UserMonsterCardBag.ConvertMonsterCardInfoToClientMonsterCard(i, cards[i]));
            m_slots[i].SetSelectSlotEvent(i, null);
        }
        // Hides leftovers from a bigger earlier result: after a 10-card result and then a 1-card
        // result, slots 1 to 9 are hidden.
        for (int i = cards.Count; i < m_slots.Count; ++i)
        {
            m_slots[i].gameObject.SetActive(false);
        }
    }

    public void OnClickOkayButton()
    {
        Close();
    }
}
