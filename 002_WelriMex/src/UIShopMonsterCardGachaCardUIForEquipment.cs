/*
 * Fills the equipment face of a gacha card: icon, grade icon, name, and one ability row per stat
 * slot, each written to a main Text and a shadow Text. Like the monster face, SetEquipment hides
 * the front object and restarts the start animation before filling, and Open plays the open state.
 * The ability panel can be toggled on and off separately from the card.
 */
using UnityEngine;
using System.Collections.Generic;
using DCClient.Data;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIShopMonsterCardGachaCardUIForEquipment : MonoBehaviour
{
	[SerializeField]
	private GameObject m_objectFrontUI;

	[SerializeField]
	private Image m_imageEquipment;
	[SerializeField]
	private Image m_imageEquipmentGradeIcon;
	[SerializeField]
	private List<Sprite> m_spriteListGradeIcon;
	[SerializeField]
	private Text m_textEquipmentName;
	[SerializeField]
	private Text m_textEquipmentNameShadow;
	
	[SerializeField]
	private Animator m_animator;
	[SerializeField]
	private string m_startAnimationStateName;
	[SerializeField]
	private string m_openAnimationStateName;

	[SerializeField]
	private GameObject m_objectEquipmentDescription;
	[SerializeField]
	private List< Text > m_textListStatName;
	[SerializeField]
	private List< Text > m_textListStatNameShadow;
	[SerializeField]
	private List< Text > m_textListStatValue;
	[SerializeField]
	private List< Text > m_textListStatValueShadow;

	public void SetEquipment( EquipmentInfo equipmentInfo , EquipmentData equipmentData )
	{
		m_objectFrontUI.SetActive( false );
		m_animator.Play ( m_startAnimationStateName , 0 , 0.0f );
		
		setEquipmentIcon( CommonDCUILogic.GetItemResourcePath( equipmentData.resource ) );
		setEquipmentGradeIcon( (int)equipmentData.grade );
		setEquipmentName( LogicDataManager.Instance.StringBagStorage.GetString( equipmentData.name ) );
		setDescription( equipmentInfo.ability );
	}
		
	private void setEquipmentIcon( Sprite sprite )
	{
		m_imageEquipment.EnableSprite( sprite , true , 1.0f , 1.0f );
	}
	
	private void setEquipmentGradeIcon( int grade )
	{
		// Grades count from 1, so grade 1 maps to sprite index 0.
		m_imageEquipmentGradeIcon.EnableSprite( m_spriteListGradeIcon[ grade - 1 ] , true , 1.0f , 1.0f );
	}
	
	private void setEquipmentName( string name )
	{
		m_textEquipmentName.text = name;
		m_textEquipmentNameShadow.text = name;
	}
	
	public void Open()
	{
		m_animator.Play ( m_openAnimationStateName , 0 , 0.0f );
	}
	
	public void Display( bool display )
	{
		gameObject.SetActive( display );
	}

	//Ability
	private void setDescription( List<EquipmentAbilityInfo> abilityList )
	{
		// The loop runs over the name slots, so the other three lists must be at least as long;
		// abilities beyond the last slot are not shown.
		for( int i = 0 ; i < m_textListStatName.Count ; ++i )
		{
			// An abilityId of 0 counts as an empty entry. Slots past the end of abilityList are
			// cleared too, so no text from a previous card remains.
			if( i < abilityList.Count && abilityList[i].abilityId != 0 )
			{
				//Global Data
				EquipAbilityData equipAbilityData = LogicDataManager.Instance.EquipAbilityDataStorage.EquipAbilityDataDict[ (int)abilityList[i].abilityId ];
				
				//Ability_Name
				EquipmentItem.AbilityType abilityType = (EquipmentItem.AbilityType)equipAbilityData.ability_type;
				string abilityName = CommonDCUILogic.GetStatString( abilityType );
				
				//Ability_Value
				string abilityValue = equipAbilityData.value_type == 2 ? string.Format("{0:0.##}" , abilityList[i].stat*0.01f ) : string.Format("{0}" , abilityList[i].stat );
				
				// For abilityValue, value_type 2 scales the stat by 0.01 and prints at most two
				// decimals, so 1250 reads 12.5 and 1200 reads 12; other types print the raw stat.
				m_textListStatName[ i ].text = abilityName;
				m_textListStatNameShadow[ i ].text = abilityName;
				m_textListStatValue[ i ].text = abilityValue;
				m_textListStatValueShadow[ i ].text = abilityValue;
			}
			else
			{
				m_textListStatName[ i ].text = string.Empty;
				m_textListStatNameShadow[ i ].text = string.Empty;
				m_textListStatValue[ i ].text = string.Empty;
				m_textListStatValueShadow[ i ].text = string.Empty;
			}
		}
	}

	public void OnOffDescription()
	{
		// Flips the panel relative to its current activeSelf state.
		DisplayDescription( !m_objectEquipmentDescription.activeSelf );
	}

	public void DisplayDescription( bool display )
	{
		m_objectEquipmentDescription.SetActive( display );
	}
}
