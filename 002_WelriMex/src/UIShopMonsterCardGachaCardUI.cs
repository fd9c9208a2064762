/*
 * Fills the monster face of a gacha card from the card info and its static data, and drives the
 * card's animator. SetMonsterCard hides the front object and restarts the start animation at time
 * 0, then fills the portrait, grade icon, symbol and name. Open later plays the open state, also
 * from its start.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIShopMonsterCardGachaCardUI : MonoBehaviour
{
	[SerializeField]
	private GameObject m_objectFrontUI;

	[SerializeField]
	private Image m_imageMonsterCardPortrait;
	[SerializeField]
	private Image m_imageMonsterCardGradeIcon;
	[SerializeField]
	private List<Sprite> m_spriteListGradeIcon;
	[SerializeField]
	private Image m_imageMonsterCardSymbol;
	[SerializeField]
	private List<Sprite> m_spriteListSymbolIcon;
	[SerializeField]
	private Text m_textMonsterCardName;
	[SerializeField]
	private Text m_textMonsterCardNameShadow;
	
	[SerializeField]
	private Animator m_animator;
	[SerializeField]
	private string m_startAnimationStateName;
	[SerializeField]
	private string m_openAnimationStateName;

	public void SetMonsterCard( MonsterCardInfo monsterCardInfo )
	{
		m_objectFrontUI.SetActive( false );
		m_animator.Play( m_startAnimationStateName , 0 , 0.0f );

		// This is an indexer lookup, so a dataId missing from the table throws before the
		// portrait, icons or name are set.
		MonsterCardData monsterCardData = LogicDataManager.Instance.MonsterCardDataStorage.MonsterCardDataDict[ (int)monsterCardInfo.dataId ];
		
		setMonsterCardPortrait( CommonDCUILogic.GetMonsterCardPortrait( monsterCardData.portrait , monsterCardData.portraitassetname ) );
		setMonsterCardGradeIcon( (int)monsterCardInfo.grade );
		setMonsterCardSymbolIcon( (int)monsterCardData.symbol );
		setMonsterCardName( LogicDataManager.Instance.StringBagStorage.GetString( monsterCardData.name ) );
	}

	private void setMonsterCardPortrait( Sprite sprite )
	{
		m_imageMonsterCardPortrait.EnableSprite( sprite , false , 1.0f , 1.0f );
	}

	private void setMonsterCardGradeIcon( int grade )
	{
		// Grades count from 1, so grade 1 picks sprite 0, and the list needs at least as many
		// entries as the highest grade.
		m_imageMonsterCardGradeIcon.EnableSprite( m_spriteListGradeIcon[ grade - 1 ] , true , 1.0f , 1.0f );
	}

	private void setMonsterCardSymbolIcon( int symbol )
	{
		// Symbols also count from 1, so symbol 3 selects m_spriteListSymbolIcon[2].
		m_imageMonsterCardSymbol.EnableSprite( m_spriteListSymbolIcon[ symbol - 1 ] , true , 1.3f , 1.0f );
	}

	private void setMonsterCardName( string name )
	{
		// The shadow text is kept equal to the main name.
		m_textMonsterCardName.text = name;
		m_textMonsterCardNameShadow.text = name;
	}

	public void Open()
	{
		m_animator.Play ( m_openAnimationStateName , 0 , 0.0f );
	}
	
	public void Display( bool display )
	{
		gameObject.SetActive( display );
	}
}
