/*
 * Shows the monster gacha shop. Each summon offer from the store manager goes on the fixed
 * component keyed by its store ID, or otherwise on a free event slot. Initialize must run before
 * Refresh, because Refresh reads the dictionary that Initialize builds. Every Refresh hides all
 * slots and fills them again from the current offer list. It then restarts a coroutine that checks
 * once per second, re-requests the offers after the earliest one ends, and refreshes again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using WelriMex.Logic;
using WelriMex.Data;

public class UIShopMonsterCardGacha : UIBase
{
	[SerializeField] List<UIGachaShopComponent> m_components; // 일반 가챠, 프리미엄 가챠
	[SerializeField] List<UIGachaShopComponent> m_eventComponents; // 이벤트 가챠
	Dictionary<int, UIGachaShopComponent> m_componentDict; // 상점 ID - 가챠 컴포넌트

	public struct GachaData
	{
		public int id;
		public ProductData productData; // 상품 정보
		public StoreSummonStockInfo stockInfo; // 재고 수량
	}

	//************************************************************
	#region - UIElement implementation - 

	public override void Initialize()
	{
		setComponents();

		m_isInitialized = true;
	}

	void setComponents()
	{
		// The dictionary is built fresh on each call, and Dictionary.Add throws if two general
		// components report the same store ID. Event components stay out of the dictionary;
		// GetEventComponent hands them out at refresh time.
		m_componentDict = new Dictionary<int, UIGachaShopComponent>();
		// 일반 가챠 상점
		for(int i = 0; i < m_components.Count; i++)
		{
			m_componentDict.Add(m_components[i].GetStoreId(), m_components[i]);
			m_components[i].Initialize();
		}
		// 이벤트 가챠 상점
		for(int i = 0; i < m_eventComponents.Count; i++)
		{
			m_eventComponents[i].Initialize();
		}
	}
	
	public override void Dispose()
	{
	}

	public override void Open()
	{
		checkInitialize(); // 초기화 조건 확인
		
		gameObject.SetActive(true);
	}
	
	public override void Display(int type = 0)
	{
		// Each display rebuilds the slots from the store manager's current list instead of keeping
		// earlier state.
		base.Display(type);

		Refresh();
	}

	public override void Close()
	{
		DCAudioClip audioClip = DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton);
		SoundManager.Instance.PlaySFX(audioClip);
		
		// Close Action
		gameObject.SetActive(false);
		// Close event
		SendClosedEvent();
	}

	public override UIType GetUIType()
	{
		return UIType.kMonsterGacha;
	}
	
	public override bool OnBackPressed()
	{
		return base.OnBackPressed();
	}

	public void Refresh()
	{
		updateComponentUIs();
	}

	void updateComponentUIs()
	{
		// Hiding everything first is what frees the event slots. GetEventComponent only hands out
		// inactive slots, so without this reset a refresh would find them still taken and drop
		// event offers.
		disableAllComponents();

		List<StoreSummonInfo> storeSummonInfos = StoreManager.Instance.SummonStoreList;
		for(int i = 0; i < storeSummonInfos.Count; i++)
		{
			UIGachaShopComponent shopComponent;
			if (m_componentDict.TryGetValue((int)storeSummonInfos[i].storeId, out shopComponent))
			{
				shopComponent.gameObject.SetActive(true);
				shopComponent.SetStoreSummonInfo((int)storeSummonInfos[i].storeId, storeSummonInfos[i]);
				// Each shown slot moves to the first sibling position, so the on-screen order is
				// the reverse of the list: offers A, B, C end up as C, B, A.
				shopComponent.transform.SetSiblingIndex(0);
			}
			else
			{
				// Returns null once every event slot is in use; further unmatched offers are then
				// not shown.
				UIGachaShopComponent shopComponent1= GetEventComponent();
				if (shopComponent1 == null)
					continue;
				shopComponent1.gameObject.SetActive(true);
				shopComponent1.SetStoreSummonInfo((int)storeSummonInfos[i].storeId, storeSummonInfos[i]);
				shopComponent1.transform.SetSiblingIndex(0);
			}
		}

		checkAndAddUpdateMinitor(storeSummonInfos);
	}

	void checkAndAddUpdateMinitor(List<StoreSummonInfo> storeSummonInfos)
	{
		int timeOffset = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset;
		
		// With an empty offer list this stays at DateTime.MaxValue, so the monitor never triggers
		// a reload.
		DateTime quickestEndTime = DateTime.MaxValue;
		for(int i = 0; i < storeSummonInfos.Count; i++)
		{
			// This uses the same time_offset shift as refreshMonitor, so the end time and the
			// current time are compared on one scale.
			DateTime storeEndTime = TimeUtility.GetTimeFromTimestamp(storeSummonInfos[i].endTimestamp).AddHours(timeOffset);
			
			if(quickestEndTime > storeEndTime)
			{
				quickestEndTime = storeEndTime;
			}
		}

		// Stopping by name before starting keeps a single monitor running. Each Refresh, including
		// one from the monitor's own callback, replaces it with a monitor that watches the new
		// earliest end.
		StopCoroutine("refreshMonitor");
		StartCoroutine("refreshMonitor", quickestEndTime);
	}

	IEnumerator refreshMonitor(DateTime quickestEndTime)
	{
		WaitForSeconds delay = new WaitForSeconds(1.0f);

		int timeOffset = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset;
		
		bool refreshed = false;
		while(!refreshed)
		{
			if(quickestEndTime < DateTime.UtcNow.AddHours(timeOffset))
			{
				UIIndicator.Display(true);

				StoreManager.Instance.RequestSummonStoreData(
					(string error)=>
					{
						// This flag is set only inside the reply callback, so the loop keeps
						// running until the store manager answers.
						refreshed = true;

						Refresh();
						UIIndicator.Display(false);
					}
				);
			}

			yield return delay;
		}
	}
	
	/// <summary>
	/// Returns the first event slot that is still inactive, in list order.
	/// </summary>
	UIGachaShopComponent GetEventComponent()
	{
		for(int i = 0; i < m_eventComponents.Count; i++)
		{
			if(!m_eventComponents[i].gameObject.activeSelf)
			{
				return m_eventComponents[i];
			}
		}
		return null;
	}


	void disableAllComponents()
	{
		for(int i = 0; i < m_components.Count; i++)
		{
			m_components[i].gameObject.SetActive(false);
		}
		for(int i = 0; i < m_eventComponents.Count; i++)
		{
			m_eventComponents[i].gameObject.SetActive(false);
		}
	}
	#endregion
}
