/*
 * Shows one buff as an icon with an effect label, a live countdown and a description panel that is
 * shown on press and hidden on click. SetBuffInfo fills the icon and texts, restarts the countdown
 * coroutine and hides the panel. The coroutine writes the remaining whole seconds to both time
 * labels each frame. At expiry it clears them and destroys the object five seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using System.Text;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIBuffIcon : MonoBehaviour
{
	[SerializeField]	private Image m_imageBuffIcon;
	[SerializeField]	private Text m_textEffect;
	[SerializeField]	private Text m_textRemainingTime;
	[SerializeField]	private Text m_textRemainingTimeInDescriptionView;

	[SerializeField]	private Text m_textDescription;
	[SerializeField]	private GameObject m_objectDescriptionView;

	BuffInfo m_buffInfo	= null;


	//--------------------------------------------------------
	public void SetBuffInfo( BuffInfo buffInfo )
	{
		m_buffInfo	= buffInfo;

		// The sprite is loaded by the buff's icon name from Resources/Sprites/BuffIcons.
		m_imageBuffIcon.EnableSprite( Resources.Load<Sprite>( string.Format("Sprites/BuffIcons/{0}", buffInfo.icon)));

		StringBuilder effectStr	= new StringBuilder();
		effectStr.Append( buffInfo.buffId );
		effectStr.AppendFormat( " - {0}", buffInfo.value );
		// A valueType of 1 shows a flat value; any other type appends "%". For example, value 15
		// with type 2 gives "<id> - 15%".
		effectStr.Append( buffInfo.valueType == 1 ? string.Empty : "%" );

		setEffect( effectStr.ToString() );


		// Started by method name, so the coroutine can be stopped with
		// StopCoroutine("checkRemainingTime"); renaming the method silently breaks this string.
		// Each SetBuffInfo call stops the previous countdown before starting another one.
		StopCoroutine( "checkRemainingTime" );
		StartCoroutine( "checkRemainingTime", buffInfo.expireDateTimestamp );

		displayDescriptionView( false );
	}

	//--------------------------------------------------------
	IEnumerator checkRemainingTime( long expireDateTimestamp ) 
	{		
		// The remaining time is measured once against UTC, then counted down by frame time instead
		// of being re-read from the clock.
		TimeSpan	remainingTime = WelriMex.Data.TimeUtility.GetTimeFromTimestamp(expireDateTimestamp) - DateTime.UtcNow;
		double	remainingSeconds	= remainingTime.TotalSeconds;


		// A buff that has already expired skips the loop and goes straight to the cleared state.
		while ( remainingSeconds > 0 )
		{
			setRemainingTime( remainingSeconds );
			remainingSeconds -= Time.deltaTime;
			yield return null;
		}	

		displayExpiredMessage();

		yield return new WaitForSeconds(5f);

		MonoBehaviour.Destroy( this.gameObject );
	}

	//--------------------------------------------------------
	void setRemainingTime( double remainingSeconds )
	{
		// The value is truncated toward zero and formatted with group separators, so 3725.8
		// becomes "3,725" in cultures that use a comma.
		m_textRemainingTime.text = ((long)remainingSeconds).ToString("n0");
		m_textRemainingTimeInDescriptionView.text = ((long)remainingSeconds).ToString("n0");
	}

	//--------------------------------------------------------
	void displayExpiredMessage()
	{
		m_textRemainingTime.text = string.Empty;
		m_textRemainingTimeInDescriptionView.text = string.Empty;
	}

	//--------------------------------------------------------
	void setEffect( string description )
	{
		m_textEffect.text = description;
		m_textDescription.text = description;
	}

	//--------------------------------------------------------
	void displayDescriptionView( bool display )
	{
		m_objectDescriptionView.SetActive( display );
	}

	//--------------------------------------------------------
	public void OnPressed()
	{
		displayDescriptionView( true );
	}


	//--------------------------------------------------------
	public void OnClicked()
	{	
		// The button sound plays before the description panel is hidden.
		SoundManager.Instance.PlaySFX( DCAudioClipBox.GetAudioClip( LobbyAudioClipType.bt_smallButton ));


		displayDescriptionView( false );
	}


}
