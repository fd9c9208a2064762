/*
 * Represents one face-down card in a gacha result, backed by either a monster card or an equipment
 * item. SetMonsterCard or SetEquipment clears the other info, hides all four faces and shows the
 * low or high face that matches the item's grade. Open then plays that face's open animation once.
 * A click passes this card to the callback given at set time.
 */
using UnityEngine;

using UnityEngine.UI;

using WelriMex.Logic;
using System;
using DCClient.Data;

public class UIShopMonsterCardGachaCard : MonoBehaviour
{
	[SerializeField]
	private UIShopMonsterCardGachaCardUI m_lowCardUI;
	[SerializeField]
	private UIShopMonsterCardGachaCardUI m_highCardUI;
	[SerializeField]
	private UIShopMonsterCardGachaCardUIForEquipment m_lowEquipmentCardUI;
	[SerializeField]
	private UIShopMonsterCardGachaCardUIForEquipment m_highEquipmentCardUI;

	public bool m_isOpened = false;
	private bool m_isHighCard = false;

	private Action<UIShopMonsterCardGachaCard> m_onSelectCard = null;

	private MonsterCardInfo m_monsterCardInfo = null;
	private EquipmentInfo m_equipmentInfo = null ;

	public MonsterCardInfo GetMonsterCardInfo()
	{
		return m_monsterCardInfo;
	}

	public EquipmentInfo GetEquipmentInfo()
	{
		return m_equipmentInfo;
	}

	public UIShopMonsterCardGachaCardUIForEquipment GetEnableEquipmentCard()
	{
		// Checks the low face first, and returns null when neither equipment face is active, as
		// after SetMonsterCard.
		if( m_lowEquipmentCardUI.gameObject.activeSelf == true )
		{
			return m_lowEquipmentCardUI;
		}
		else if( m_highEquipmentCardUI.gameObject.activeSelf == true )
		{
			return m_highEquipmentCardUI;
		}
		return null;
	}

	public void SetMonsterCard( MonsterCardInfo monsterCardInfo , Action<UIShopMonsterCardGachaCard> onSelectCard )
	{
		m_equipmentInfo = null;
		m_monsterCardInfo = monsterCardInfo;

		// Without a select callback the monster and equipment faces are hidden here directly.
		if( onSelectCard == null )
		{
			m_lowCardUI.Display( false );
			m_highCardUI.Display( false );
			m_lowEquipmentCardUI.Display( false );
			m_highEquipmentCardUI.Display( false );
		}
		else
		{
			disableAllCard();
		}

		m_isOpened = false;
		// Grades above 3 use the high face: grade 4 shows m_highCardUI, and grade 3 shows the low
		// one.
		m_isHighCard = ( monsterCardInfo.grade > 3 );

		m_onSelectCard = onSelectCard;

		if( m_isHighCard )
		{
			m_highCardUI.Display( true );
			m_highCardUI.SetMonsterCard( monsterCardInfo );
		}
		else
		{
			m_lowCardUI.Display( true );
			m_lowCardUI.SetMonsterCard( monsterCardInfo );
		}
	}

	private void disableAllCard()
	{
		m_lowCardUI.Display( false );
		m_highCardUI.Display( false );
		m_lowEquipmentCardUI.Display( false );
		m_highEquipmentCardUI.Display( false );
	}

	public void SetEquipment( EquipmentInfo equipmentInfo , Action<UIShopMonsterCardGachaCard> onSelectCard )
	{
		m_monsterCardInfo = null;
		m_equipmentInfo = equipmentInfo;
		
		disableAllCard();
		
		m_isOpened = false;
		// This is an indexer lookup, so an equipment dataId missing from the table throws
		// KeyNotFoundException before any face is shown.
		EquipmentData equipmentData = LogicDataManager.Instance.EquipmentDataStorage.EquipmentDataDict[ (int)equipmentInfo.dataId ];
		m_isHighCard = equipmentData.grade > 3;
		
		m_onSelectCard = onSelectCard;
		
		if( m_isHighCard )
		{
			m_highEquipmentCardUI.Display( true );
			m_highEquipmentCardUI.SetEquipment( equipmentInfo , equipmentData );
		}
		else
		{
			m_lowEquipmentCardUI.Display( true );
			m_lowEquipmentCardUI.SetEquipment( equipmentInfo , equipmentData );
		}
	}

	public void Display( bool display )
	{
		gameObject.SetActive( display );
	}

	public void OnClickCard()
	{
		OnSelectCard();
	}

	public void OnSelectCard()
	{
		// Does nothing when the card was set with a null callback.
		if( m_onSelectCard != null )
		{
			m_onSelectCard( this );
		}
	}
	
	public void Open()
	{
		// m_isOpened turns repeat calls into no-ops until the next SetMonsterCard or SetEquipment
		// resets it.
		if( m_isOpened == false )
		{
			m_isOpened = true;
			
			// The face to open depends on which info is non-null; a card set by neither call takes
			// the equipment branch.
			if( m_monsterCardInfo != null )
			{
				if (m_isHighCard)
				{
					m_highCardUI.Open();
				}
				else
				{
					m_lowCardUI.Open();
				}
			}
			else
			{
				if (m_isHighCard)
				{
					m_highEquipmentCardUI.Open();
				}
				else
				{
					m_lowEquipmentCardUI.Open();
				}
			}
		}
	}
}
