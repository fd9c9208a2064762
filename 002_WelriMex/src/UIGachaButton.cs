/*
 * Drives one summon button from a StoreSummonStockInfo: SetStoreSummonStockInfo clears the button,
 * then lays it out either as a free button or as a paid one with currency icon, price, name and
 * sprite. A free button whose timestamp is still in the future shows a disabled sprite and runs a
 * per-frame countdown coroutine, which calls Refresh when time runs out so the same info is laid
 * out again as available. OnClickButton plays a click sound and passes the stored info to the
 * callback set by SetClickEvent.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;
using WelriMex.Data;
using System.Collections.Generic;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIGachaButton : MonoBehaviour
{
	/// <summary>
	/// Values start at 1 because storeSummonStockInfo.button is cast straight to this type: 1 is
	/// free, 2 is one, 3 is tenPlusOne.
	/// </summary>
	public enum ButtonType
	{
		free = 1,
		one,
		tenPlusOne
	}

	/// <summary>
	/// Set in the inspector and returned by GetButtonType; the paid layout reads the info's button
	/// value instead.
	/// </summary>
	[SerializeField] private ButtonType m_buttonType;
	[SerializeField] private Button m_button;
	[SerializeField] private Sprite m_spriteEnableFreeButton;
	[SerializeField] private Sprite m_spriteDisableFreeButton;
	[SerializeField] private Sprite m_spriteDefaultButton_1;
	[SerializeField] private Sprite m_spriteDefaultButton_10;
	[SerializeField] private Text m_textName;
	[SerializeField] private Text m_textNameShadow;
	[SerializeField] private Image m_imageCurrencyIcon;
	[SerializeField] private Sprite m_spriteCash;
	[SerializeField] private Sprite m_spriteGold;
	[SerializeField] private Text m_textPrice;
	[SerializeField] private Text m_textPriceShadow;
	[SerializeField] private Text m_textRemainingTime;
	[SerializeField] private Text m_textRemainingTimeShadow;

	private StoreSummonStockInfo m_storeSummonStockInfo;
	private Action< StoreSummonStockInfo > m_clickedEvent;



	public ButtonType GetButtonType()
	{
		return m_buttonType;
	}

	public void SetClickEvent( Action< StoreSummonStockInfo > clickedEvent )
	{
		m_clickedEvent = clickedEvent;
	}

	public void Refresh()
	{
		// Before the first SetStoreSummonStockInfo there is nothing to redraw, so this does
		// nothing.
		if( null != m_storeSummonStockInfo )
		{
			SetStoreSummonStockInfo( m_storeSummonStockInfo );
		}
	}

	public void SetStoreSummonStockInfo( StoreSummonStockInfo storeSummonStockInfo )
	{
		m_storeSummonStockInfo = storeSummonStockInfo;

		setDefaultButtonSettings();

		if( storeSummonStockInfo.freeable )
		{
			setFreeButton( storeSummonStockInfo );
		}
		else
		{
			setPayButton( storeSummonStockInfo );
		}
	}

	private void setDefaultButtonSettings()
	{
		// Stops a countdown left from an earlier call; stopping by name matches the name-based
		// StartCoroutine, so repeated setups never leave two countdowns writing the text.
		StopCoroutine( "updateRemainingTime" );
		m_textRemainingTime.text = string.Empty;
		m_textRemainingTimeShadow.text = string.Empty;

		// 통화 아이콘 비활성 처리
		m_imageCurrencyIcon.DisableSprite();

		// 남은시간과 재화소모량 초기화
		m_textPrice.text = string.Empty;
		m_textPriceShadow.text = string.Empty;
		m_textRemainingTime.text = string.Empty;
		m_textRemainingTimeShadow.text = string.Empty;
	}

	private void setFreeButton( StoreSummonStockInfo storeSummonStockInfo )
	{
		setButtonName( LogicDataManager.Instance.StringBagStorage.GetString( "static_gachabutton_1" ) );

		DateTime enableTime = TimeUtility.GetTimeFromTimestamp( storeSummonStockInfo.freeAvaialableTimestamp );
		// Both sides are UTC, and the button counts as available from the exact timestamp onward.
		bool activeButton = DateTime.UtcNow >= enableTime;

		if( activeButton )
		{
			m_button.image.EnableSprite( m_spriteEnableFreeButton, false, 1f, 1f );
			m_textNameShadow.rectTransform.anchoredPosition = Vector2.zero;
		}
		else
		{
			m_button.image.EnableSprite( m_spriteDisableFreeButton, false, 1f, 1f );
			// While waiting, the name shadow sits 11 units higher; the available layout puts it
			// back at zero.
			m_textNameShadow.rectTransform.anchoredPosition = Vector2.up * 11;
			StartCoroutine( "updateRemainingTime", enableTime );
		}
	}

	private void setButtonName( string name )
	{
		m_textName.text = name;
		m_textNameShadow.text = name;
	}

	private IEnumerator updateRemainingTime( DateTime enableTime )
	{
		TimeSpan remainingTime = enableTime - DateTime.UtcNow;

		while( remainingTime.TotalSeconds > 0 )
		{
			// Total hours are not wrapped at 24: 1 day 2 hours 3 minutes 4 seconds shows
			// "26:03:04".
			string remainingTimeString = string.Format( "{0:00}:{1:00}:{2:00}", (long)remainingTime.TotalHours, (long)remainingTime.Minutes, (long)remainingTime.Seconds );
			m_textRemainingTime.text = remainingTimeString;
			m_textRemainingTimeShadow.text = remainingTimeString;
			yield return null;

			remainingTime = enableTime - DateTime.UtcNow;
		}

		// Redraws with the stored info; the time has now passed, so the free button comes back
		// enabled.
		Refresh();
	}

	private void setPayButton( StoreSummonStockInfo storeSummonStockInfo )
	{
		// Only ButtonType.one gets the single-summon sprite and name; every other value gets the
		// ten-summon ones. Any currency other than gold shows the cash icon.
		ButtonType buttonType = (ButtonType)storeSummonStockInfo.button;
		m_imageCurrencyIcon.EnableSprite( GetCurrencySprite( (CurrencyType)storeSummonStockInfo.costType ), true, 0.8f, 1f );
		m_textPrice.text = storeSummonStockInfo.costValue.ToString();
		m_textPriceShadow.text = storeSummonStockInfo.costValue.ToString();
		setButtonName( GetPayGachaButtonName( buttonType ) );

		m_button.image.EnableSprite( GetPayGachaButtonSprite( buttonType ), false, 1f, 1f );
	}

	private Sprite GetCurrencySprite( CurrencyType type )
	{
		if( type == CurrencyType.kGold )
		{
			return m_spriteGold;
		}

		return m_spriteCash;
	}

	private Sprite GetPayGachaButtonSprite( ButtonType type )
	{
		if( type == ButtonType.one )
		{
			return m_spriteDefaultButton_1;
		}

		return m_spriteDefaultButton_10;
	}

	private string GetPayGachaButtonName( ButtonType type )
	{
		if( type == ButtonType.one )
		{
			return LogicDataManager.Instance.StringBagStorage.GetString( "static_gachabutton_2" );
		}

		return LogicDataManager.Instance.StringBagStorage.GetString( "static_gachabutton_3" );
	}

	public void OnClickButton()
	{
		SoundManager.Instance.PlaySFX( DCAudioClipBox.GetAudioClip( LobbyAudioClipType.bt_smallButton ) );

		if( null != m_clickedEvent )
		{
			m_clickedEvent( m_storeSummonStockInfo );
		}
	}
}
