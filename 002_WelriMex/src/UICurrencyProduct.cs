/*
 * Displays one currency-shop product: SetProductData loads the icon by resource path, shows the
 * localized name, the price and the amount with any bonus, then picks the currency icon, and
 * OnClickSlot hands the stored id and data to the callback from SetSelectedEvent. Two price
 * layouts exist: a numeric price beside a currency icon, or a ready-made price string from IAP
 * data with the icon hidden.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;

public class UICurrencyProduct : MonoBehaviour
{
	[SerializeField] private Image m_imageProductIcon;
	[SerializeField] private Image m_imageCurrencyIcon;
	[SerializeField] private Sprite m_spriteGoldIcon;
	[SerializeField] private Sprite m_spriteCashIcon;

	[SerializeField] private Text m_textProductName;
	[SerializeField] private Text m_textProductBonus;
	[SerializeField] private Text m_textProductPrice;
	[SerializeField] private Text m_textProductPriceShadow;
	[SerializeField] private Text m_textProductRealCashPrice;
	[SerializeField] private Text m_textProductRealCashPriceShadow;

	private float[] m_currencyIconAnchoredPosX = new float[5] { -17f, -28f, -33f, -42f, -55f };

	private int m_productId;
	private ProductData m_productData;
	private Action<int, ProductData> m_onSelected;

	public void SetProductData( int productId, ProductData productData )
	{
		m_productId = productId;
		m_productData = productData;

		setProductIcon( ResourceManager.Instance.Load< Sprite >( string.Format( "Sprites/CurrencyShopIcons/{0}", productData.icon ) ) );
		setProductName( LogicDataManager.Instance.StringBagStorage.GetString( productData.name ) );

		// When cost_ID is 101, cost_value is a key into the IAP table and its price_kr string is
		// shown unchanged; a key absent from that table throws.
		if( productData.cost_ID == 101 )
		{
			IAPData iapData = LogicDataManager.Instance.IAPDataStorage.IAPDataDict[productData.cost_value];
			setProductRealCashPrice( iapData.price_kr );
		}
		else
		{
			setProductPrice( productData.cost_value );
		}

		setProductAmount( productData );
		// Runs after the price; for kRealCash it clears the icon sprite, and types other than
		// gold, cash and kRealCash leave the sprite as it was.
		setCurrencyIcon( (CurrencyType)productData.cost_ID );
	}

	private void setProductIcon( Sprite sprite )
	{
		m_imageProductIcon.EnableSprite( sprite, true, 1f, 1f );
	}

	private void setProductName( string name )
	{
		m_textProductName.text = name;
	}

	private void setProductPrice( int price )
	{
		m_textProductRealCashPriceShadow.gameObject.SetActive( false );
		m_imageCurrencyIcon.gameObject.SetActive( true );
		// "n0" adds group separators for the current culture, but the icon offset below counts the
		// digits of the raw number: 12000 shows as 12,000 and, having 5 digits, uses -55.
		m_textProductPrice.text = price.ToString( "n0" );
		m_textProductPriceShadow.text = price.ToString( "n0" );

		int numberOfDigit = CommonDCUILogic.GetNumberOfDigit( price );

		// 가격의 자릿수에 따라 통화아이콘의 위치 자동 계산
		m_imageCurrencyIcon.rectTransform.anchoredPosition = new Vector2( numberOfDigit > m_currencyIconAnchoredPosX.Length ? m_currencyIconAnchoredPosX[4] : m_currencyIconAnchoredPosX[numberOfDigit - 1],
			m_imageCurrencyIcon.rectTransform.anchoredPosition.y );
	}

	private void setProductRealCashPrice( string price )
	{
		m_imageCurrencyIcon.gameObject.SetActive( false );
		m_textProductRealCashPriceShadow.gameObject.SetActive( true );

		string displayPrice = price;
		m_textProductRealCashPrice.text = displayPrice;
		m_textProductRealCashPriceShadow.text = displayPrice;
	}

	private void setProductAmount( ProductData data )
	{
		int count = data.count;
		int bonusCount = data.bonus_count;

		// The count comes first; a positive bonus adds a second line in smaller red rich text, so
		// count 1000 with bonus 100 gives "1,000" then "+100 bonus".
		string text = string.Format( "{0}{1}",
			data.count.ToString( "n0" ),
			bonusCount > 0 ? string.Format( "\n<size=20><color=#EE2C19>+{0} bonus</color></size>", bonusCount.ToString( "n0" ) ) : string.Empty );

		m_textProductBonus.text = text;
	}

	private void setCurrencyIcon( CurrencyType currencyType )
	{
		if( currencyType == CurrencyType.kGold )
		{
			m_imageCurrencyIcon.EnableSprite( m_spriteGoldIcon, true, 1f, 1f );
		}
		else if( currencyType == CurrencyType.kCash )
		{
			m_imageCurrencyIcon.EnableSprite( m_spriteCashIcon, true, 1f, 1f );
		}
		else if( currencyType == CurrencyType.kRealCash )
		{
			m_imageCurrencyIcon.DisableSprite();
		}
	}

	public void SetSelectedEvent( Action<int, ProductData> onSelected )
	{
		m_onSelected = onSelected;
	}

	public void OnClickSlot()
	{
		if( null != m_onSelected )
		{
			m_onSelected( m_productId, m_productData );
		}
	}
}
