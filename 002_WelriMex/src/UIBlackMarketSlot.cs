/*
 * Renders one black-market shop slot. SetProductSlot fills the icon, name, count, grade, currency
 * and price from the first reward of a stock entry, while SetLockSlot and SetLockGuildSlot turn
 * the same widgets into a locked placeholder. Every setup path ends by activating the slot and
 * decides whether its background catches pointer events, so sold-out, missing-data and
 * unaffordable locked slots ignore clicks. SetIndex must come before SetLockSlot, because the
 * unlock price is read by offsetting that index, and SetSelectedSlotEvent supplies the callback
 * that OnSelectedSlot fires with the index and stock entry.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIBlackMarketSlot : MonoBehaviour
{
	[SerializeField] private Image m_imageBackground;
	[SerializeField] private Sprite m_spriteEnableBackground;
	[SerializeField] private Sprite m_spriteDisableBackground;
	[SerializeField] private Sprite m_spriteUnlockSlotBackground;
	[SerializeField] private Text m_textItemName;
	[SerializeField] private Text m_textItemNameShadow;
	[SerializeField] private Text m_textItemCount;
	[SerializeField] private Image m_imageItemBackground;
	[SerializeField] private Image m_imageItemIcon;
	[SerializeField] private Image m_imageEquipmentIcon;
	[SerializeField] private Image m_imageItemGrade;
	[SerializeField] private List<Sprite> m_spriteListItemGrade;
	[SerializeField] private Material m_materialGrayscale;
	[SerializeField] private Sprite m_spriteLockIcon;
	[SerializeField] private Image m_imageCurrencyIcon;
	[SerializeField] private Sprite m_spriteGold;
	[SerializeField] private Sprite m_spriteGold_gray;
	[SerializeField] private Sprite m_spriteCash;
	[SerializeField] private Sprite m_spriteCash_gray;
	[SerializeField] private Sprite m_spriteFriendPoint;
	[SerializeField] private Sprite m_spriteFriendPoint_gray;
	[SerializeField] private Sprite m_spriteGuildPoint;
	[SerializeField] private Sprite m_spriteGuildPoint_gray;
	[SerializeField] private Text m_textPrice;
	[SerializeField] private Text m_textPriceShadow;
	[SerializeField] private GameObject m_objectSoldoutText;
	[SerializeField] private UIMarketSlotMonsterCard m_marketSlotMonsterCard;

	/// <summary>
	/// X offsets for the currency icon, chosen by the digit count of the price: entry n-1 for an
	/// n-digit price and the last entry for six digits or more, so the icon moves left as the price
	/// widens.
	/// </summary>
	private float[] m_currencyIconAnchoredPosX = new float[5] { -17f, -28f, -33f, -42f, -55f };

	/// <summary>
	/// Set to null by both lock setups, so the selection callback receives null for a locked slot.
	/// </summary>
	private StoreStockInfo m_currentStoreStockInfo;
	/// <summary>
	/// Passed back on selection and used by SetLockSlot to pick the unlock price column.
	/// </summary>
	private int m_index;
	private Action<int, StoreStockInfo> m_onSelected;

	public void SetIndex( int index )
	{
		m_index = index;
	}

	public void Display( bool display )
	{
		gameObject.SetActive( display );
	}

	/// <summary>
	/// Only the first reward is displayed, and an empty reward list throws. For items, monster
	/// cards and equipment, when staticStore is false a stock below 1 shows the slot as sold out:
	/// gray name, grayscale art, disabled background, no currency or price, and the sold-out label;
	/// with staticStore true the stock is ignored.
	/// </summary>
	public void SetProductSlot( StoreStockInfo storeStockInfo, bool staticStore = false )
	{
		m_currentStoreStockInfo = storeStockInfo;
		RewardInfo rewardInfo = storeStockInfo.rewardBox.rewardList[0];

		// Reset first because an earlier sold-out, locked or missing-data state may have switched
		// it off; the branches below only switch it off again.
		m_imageBackground.raycastTarget = true;
		// Hidden here and shown again only by the monster-card branch, so a reused slot doesn't
		// keep a card from earlier content.
		m_marketSlotMonsterCard.Display( false );

		// Gold and energy use fixed icons at 1.7 scale, no grade badge, and never show as sold out
		// whatever the stock.
		if( rewardInfo.rewardType == (int)LogicDefine.RewardType.kGold )
		{
			setItemCount( rewardInfo.amount );
			setItemIcon( CommonDCUILogic.GetItemResourcePath( "gold" ), false, 1.7f );
			setItemBackgroundImage( m_spriteEnableBackground );
			setItemGrade( 0 );
			setItemName( CommonDCUILogic.GetRewardName( rewardInfo ), new Color( 0.86f, 0.35f, 0f ) );
			setCurrencyIcon( (CurrencyType)storeStockInfo.costType );
			setPrice( (int)storeStockInfo.costValue, Color.white );
			displaySoldoutTextObject( false );
		}
		else if( rewardInfo.rewardType == (int)LogicDefine.RewardType.kEnergy )
		{
			setItemCount( rewardInfo.amount );
			setItemIcon( CommonDCUILogic.GetItemResourcePath( "store_energy1" ), false, 1.7f );
			setItemBackgroundImage( m_spriteEnableBackground );
			setItemGrade( 0 );
			setItemName( CommonDCUILogic.GetRewardName( rewardInfo ), new Color( 0.86f, 0.35f, 0f ) );
			setCurrencyIcon( (CurrencyType)storeStockInfo.costType );
			setPrice( (int)storeStockInfo.costValue, Color.white );
			displaySoldoutTextObject( false );
		}
		else if( rewardInfo.rewardType == (int)LogicDefine.RewardType.kItem && LogicDataManager.Instance.ItemDataStorage.ItemDataDict.ContainsKey( (int)rewardInfo.typeId ) )
		{
			// This branch runs only when the id exists in the item table; an unknown id falls
			// through to the missing-data branch at the end.
			ItemData itemData = LogicDataManager.Instance.ItemDataStorage.ItemDataDict[(int)rewardInfo.typeId];
			setItemCount( rewardInfo.amount );
			setItemGrade( 0 );

			// 블랙마켓 가게일 경우를 제외하고 재고가 1보다 작을 때
			if( staticStore == false && storeStockInfo.stock < 1 )
			{
				setItemBackgroundImage( m_spriteDisableBackground );
				setItemIcon( CommonDCUILogic.GetItemResourcePath( itemData.resource ), true );
				setItemName( LogicDataManager.Instance.StringBagStorage.GetString( itemData.name ), Color.gray );
				displayCurrencyIcon( false );
				displayPriceText( false );
				displaySoldoutTextObject( true );
				m_imageBackground.raycastTarget = false;
			}
			else
			{
				setItemBackgroundImage( m_spriteEnableBackground );
				setItemIcon( CommonDCUILogic.GetItemResourcePath( itemData.resource ) );
				setItemName( LogicDataManager.Instance.StringBagStorage.GetString( itemData.name ), new Color( 0.86f, 0.35f, 0f ) );
				setCurrencyIcon( (CurrencyType)storeStockInfo.costType );
				setPrice( (int)storeStockInfo.costValue, Color.white );
				displaySoldoutTextObject( false );
			}
		}
		else if( rewardInfo.rewardType == (int)LogicDefine.RewardType.kMonsterCard )
		{
			// The id is looked up without a ContainsKey check, so an id absent from the monster
			// card table throws KeyNotFoundException. The card widget replaces the plain icon,
			// which is cleared with a null sprite.
			MonsterCardData monsterCardData = LogicDataManager.Instance.MonsterCardDataStorage.MonsterCardDataDict[(int)rewardInfo.typeId];
			setItemCount( rewardInfo.amount );
			setItemIcon( null );
			setItemGrade( 0 );
			m_marketSlotMonsterCard.SetMonsterCardInfo( monsterCardData );
			m_marketSlotMonsterCard.Display( true );

			// 블랙마켓 가게일 경우를 제외하고 재고가 1보다 작을 때
			if( staticStore == false && storeStockInfo.stock < 1 )
			{
				setItemBackgroundImage( m_spriteDisableBackground );
				m_marketSlotMonsterCard.SetGrayscale( true );
				setItemName( LogicDataManager.Instance.StringBagStorage.GetString( monsterCardData.name ), Color.gray );
				displayCurrencyIcon( false );
				displayPriceText( false );
				displaySoldoutTextObject( true );
				m_imageBackground.raycastTarget = false;
			}
			else
			{
				m_marketSlotMonsterCard.SetGrayscale( false );
				setItemBackgroundImage( m_spriteEnableBackground );
				setItemName( LogicDataManager.Instance.StringBagStorage.GetString( monsterCardData.name ), new Color( 0.86f, 0.35f, 0f ) );
				setCurrencyIcon( (CurrencyType)storeStockInfo.costType );
				setPrice( (int)storeStockInfo.costValue, Color.white );
				displaySoldoutTextObject( false );
			}
		}
		else if( rewardInfo.rewardType == (int)LogicDefine.RewardType.kEquipment )
		{
			// Same unchecked lookup as for monster cards. Equipment is the only product that shows
			// a grade badge, grayed together with the icon when sold out.
			EquipmentData equipmentData = LogicDataManager.Instance.EquipmentDataStorage.EquipmentDataDict[(int)rewardInfo.typeId];
			setItemCount( rewardInfo.amount );

			// 블랙마켓 가게일 경우를 제외하고 재고가 1보다 작을 때
			if( staticStore == false && storeStockInfo.stock < 1 )
			{
				setItemIcon( CommonDCUILogic.GetItemResourcePath( equipmentData.resource ), true );
				setItemGrade( equipmentData.grade, true );
				setItemBackgroundImage( m_spriteDisableBackground );
				m_marketSlotMonsterCard.SetGrayscale( true );
				setItemName( LogicDataManager.Instance.StringBagStorage.GetString( equipmentData.name ), Color.gray );
				displayCurrencyIcon( false );
				displayPriceText( false );
				displaySoldoutTextObject( true );
				m_imageBackground.raycastTarget = false;
			}
			else
			{
				setItemIcon( CommonDCUILogic.GetItemResourcePath( equipmentData.resource ) );
				setItemGrade( equipmentData.grade );
				m_marketSlotMonsterCard.SetGrayscale( false );
				setItemBackgroundImage( m_spriteEnableBackground );
				setItemName( LogicDataManager.Instance.StringBagStorage.GetString( equipmentData.name ), new Color( 0.86f, 0.35f, 0f ) );
				setCurrencyIcon( (CurrencyType)storeStockInfo.costType );
				setPrice( (int)storeStockInfo.costValue, Color.white );
				displaySoldoutTextObject( false );
			}
		}
		else
		{
			// Reached for any unknown reward type and for item rewards whose id is missing from
			// the item table; the slot shows a red placeholder and ignores clicks.
			setItemName( "Not found item data.", Color.red );
			setItemBackgroundImage( m_spriteDisableBackground );
			setItemIcon( null );
			setItemCount( 0 );
			displayCurrencyIcon( false );
			displayPriceText( false );
			displaySoldoutTextObject( false );
			m_imageBackground.raycastTarget = false;
		}

		Display( true );
	}



	/// <summary>
	/// Names the slot with the localized guild label plus the level, so level 3 gives
	/// "&lt;label&gt; Lv.3". It shows no price and ignores clicks.
	/// </summary>
	public void SetLockGuildSlot( int requireGuildLevel )
	{
		m_currentStoreStockInfo = null;
		m_marketSlotMonsterCard.Display( false );
		setItemIcon( m_spriteLockIcon );
		setItemCount( 0 );
		setItemGrade( 0 );
		setItemName( string.Format( "{0} Lv.{1}", LogicDataManager.Instance.StringBagStorage.GetString( "static_guild" ), requireGuildLevel ), Color.gray );
		setItemBackgroundImage( m_spriteDisableBackground );
		displayCurrencyIcon( false );
		displayPriceText( false );
		m_imageBackground.raycastTarget = false;
		displaySoldoutTextObject( false );

		Display( true );
	}

	/// <summary>
	/// canPurchase switches between the unlock background, white text, colored currency sprite and
	/// a clickable slot, and a gray, unclickable look with the gray currency sprite.
	/// </summary>
	public void SetLockSlot( bool isCashSlot = false, bool canPurchase = false )
	{
		m_currentStoreStockInfo = null;
		setItemIcon( m_spriteLockIcon );
		m_marketSlotMonsterCard.Display( false );
		setItemCount( 0 );
		setItemName( LogicDataManager.Instance.StringBagStorage.GetString( "message_blackmarketslotunlock" ), canPurchase ? Color.white : Color.gray );
		setItemBackgroundImage( canPurchase ? m_spriteUnlockSlotBackground : m_spriteDisableBackground );

		if( isCashSlot )
		{
			// Cash unlock prices start at index 5: index 5 reads blackmarketAddPrice[2][0] and
			// index 6 reads [2][1], so m_index must be at least 5 here.
			int price = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.blackmarketAddPrice[2][m_index - 5];
			setCurrencyIcon( CurrencyType.kCash, !canPurchase );
			setPrice( price, canPurchase ? Color.white : Color.gray );
		}
		else
		{
			// Gold unlock prices start at index 2: index 2 reads blackmarketAddPrice[1][0], so
			// m_index must be at least 2 here.
			int price = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.blackmarketAddPrice[1][m_index - 2];
			setCurrencyIcon( CurrencyType.kGold, !canPurchase );
			setPrice( price, canPurchase ? Color.white : Color.gray );
		}

		// Only a purchasable locked slot stays clickable, so OnSelectedSlot reports its index with
		// a null stock entry.
		m_imageBackground.raycastTarget = canPurchase;
		displaySoldoutTextObject( false );
		Display( true );
	}



	private void setItemBackgroundImage( Sprite sprite )
	{
		m_imageBackground.EnableSprite( sprite, false, 1f, 1f );
	}

	private void setItemIcon( Sprite sprite, bool grayscale = false, float size = 1 )
	{
		m_imageItemIcon.EnableSprite( sprite, true, size, 1f );
		// The material is set on every call, so a plain icon clears any grayscale left from an
		// earlier sold-out display.
		m_imageItemIcon.material = grayscale ? m_materialGrayscale : null;
	}

	private void setEquipmentIcon( Sprite sprite, bool grayscale = false, float size = 0.7f )
	{
		m_imageEquipmentIcon.EnableSprite( sprite, true, size, 1f );
		m_imageEquipmentIcon.material = grayscale ? m_materialGrayscale : null;
	}

	private void setItemBackgroundImage( bool enable )
	{
		m_imageItemBackground.enabled = enable;
	}

	/// <summary>
	/// Grade g uses sprite g-1, so grade 1 takes the first sprite; 0 or below hides the badge. The
	/// list must hold a sprite for the highest grade used.
	/// </summary>
	private void setItemGrade( int grade, bool grayscale = false )
	{
		if( grade > 0 )
		{
			m_imageItemGrade.EnableSprite( m_spriteListItemGrade[grade - 1], true, 1f, 1f );
		}
		else
		{
			m_imageItemGrade.DisableSprite();
		}

		m_imageItemGrade.material = grayscale ? m_materialGrayscale : null;
	}

	private void setItemName( string name, Color color )
	{
		// Only the main text takes the color; the shadow, which may be unassigned, gets the same
		// text but keeps its own color.
		m_textItemName.text = name;
		m_textItemName.color = color;

		if( null != m_textItemNameShadow )
			m_textItemNameShadow.text = name;
	}

	private void setItemCount( int count )
	{
		// Counts of 0 or below show nothing, which is why locked and missing-data slots pass 0; a
		// count of 3 shows "x3".
		m_textItemCount.text = count > 0 ? string.Format( "x{0}", count ) : string.Empty;
	}

	/// <summary>
	/// Picks the colored or gray sprite for the four known currencies; any other type keeps
	/// whatever sprite was set before, yet the icon is still enabled.
	/// </summary>
	private void setCurrencyIcon( CurrencyType type, bool grayscale = false )
	{
		if( type == CurrencyType.kGold )
		{
			m_imageCurrencyIcon.EnableSprite( grayscale ? m_spriteGold_gray : m_spriteGold, true, 0.75f, 1f );
		}
		else if( type == CurrencyType.kCash )
		{
			m_imageCurrencyIcon.EnableSprite( grayscale ? m_spriteCash_gray : m_spriteCash, true, 0.75f, 1f );
		}
		else if( type == CurrencyType.kFriendPoint )
		{
			m_imageCurrencyIcon.EnableSprite( grayscale ? m_spriteFriendPoint_gray : m_spriteFriendPoint, true, 0.75f, 1f );
		}
		else if( type == CurrencyType.kGuildPoint )
		{
			m_imageCurrencyIcon.EnableSprite( grayscale ? m_spriteGuildPoint_gray : m_spriteGuildPoint, true, 0.75f, 1f );
		}

		displayCurrencyIcon( true );
	}

	private void displayCurrencyIcon( bool display )
	{
		m_imageCurrencyIcon.enabled = display;
	}

	private void setPrice( int price, Color color )
	{
		m_textPrice.text = price.ToString();
		m_textPriceShadow.text = price.ToString();
		m_textPrice.color = color;
		displayPriceText( true );

		// For example 1500 has 4 digits and uses entry 3, -42; any price over five digits, such as
		// 250000, uses entry 4, -55. Only the main price text is recolored above.
		int numberOfDigit = CommonDCUILogic.GetNumberOfDigit( price );

		// 가격의 자릿수에 따라 통화아이콘의 위치 자동 계산
		m_imageCurrencyIcon.rectTransform.anchoredPosition = new Vector2( numberOfDigit > m_currencyIconAnchoredPosX.Length ? m_currencyIconAnchoredPosX[4] : m_currencyIconAnchoredPosX[numberOfDigit - 1],
			m_imageCurrencyIcon.rectTransform.anchoredPosition.y );
	}

	private void displayPriceText( bool display )
	{
		m_textPrice.enabled = display;
		m_textPriceShadow.enabled = display;
	}



	private void displaySoldoutTextObject( bool display )
	{
		m_objectSoldoutText.SetActive( display );
	}



	public void SetSelectedSlotEvent( Action<int, StoreStockInfo> onSelected )
	{
		m_onSelected = onSelected;
	}

	/// <summary>
	/// Does nothing until SetSelectedSlotEvent has registered a callback.
	/// </summary>
	public void OnSelectedSlot()
	{
		if( null != m_onSelected )
		{
			m_onSelected( m_index, m_currentStoreStockInfo );
		}
	}
}
