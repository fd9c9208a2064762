/*
 * Fills a detail view for one monster card: grade, name, symbol, cost, skill icons, and attack,
 * defence and health values. It then spawns the monster's prefab under m_monsterParent. All values
 * come from static data tables, looked up by the card's dataId and grade. The spawned monster
 * stays in m_objectMonster until the okay button destroys it, unloads unused assets and hides the
 * view.
 */
using UnityEngine;

using WelriMex.Logic;
using UnityEngine.UI;
using System.Collections.Generic;
using PelbeLor.Library;

public class UIShopMonsterCardGachaInformationView : MonoBehaviour
{
	[SerializeField]
	private Image m_imageGrade;
	[SerializeField]
	private List< Sprite > m_spriteListGrade;

	[SerializeField]
	private Text m_textMonsterName;

	[SerializeField]
	private Image m_imageSymbol;
	[SerializeField]
	private List< Sprite > m_spriteListSymbol;

	[SerializeField]
	private Text m_textCost;

	[SerializeField]
	private Image m_imageEquipment;
	[SerializeField]
	private Image m_imageEquipmentGrade;
	[SerializeField]
	private List< Sprite > m_spriteListEquipmentGrade;

	[SerializeField]
	private Image m_imageLeaderSkill;

	[SerializeField]
	private Image m_imagePassiveSkill;

	[SerializeField]
	private Image m_imageActiveSkill;

	[SerializeField]
	private Text m_textStatusAttack;
	[SerializeField]
	private Text m_textStatusDefence;
	[SerializeField]
	private Text m_textStatusHealth;

	[SerializeField]
	private Transform m_monsterParent;
	private GameObject m_objectMonster;

	public void SetMonsterCardInfo( MonsterCardInfo info )
	{
		// This is an indexer lookup, so an unknown dataId throws before any field of the view is
		// set.
		MonsterCardData monsterCardData = LogicDataManager.Instance.MonsterCardDataStorage.MonsterCardDataDict[ (int)info.dataId ];

		// The grade is used in two ways: as a direct key into gradeData and the status table, and,
		// minus one, as a sprite index in setGrade.
		int grade = (int)info.grade;
		setGrade( grade );
		setName( LogicDataManager.Instance.StringBagStorage.GetString( monsterCardData.name ) );
		setSymbolMark( monsterCardData.symbol );
		setCost( monsterCardData.gradeData[ grade ].cost );

		// A skill id of 0 means this grade has no such skill, and the icon then gets a null
		// sprite; otherwise the icon name from the skill table is loaded from Sprites/SkillIcons.
		if( monsterCardData.gradeData[ grade ].leader_skill != 0 )
		{
			string icon = LogicDataManager.Instance.SkillLeaderDataStorage.SkillLeaderDataDict[ monsterCardData.gradeData[ grade ].leader_skill ].icon;
			setLeaderSkill( ResourceManager.Instance.Load<Sprite>( string.Format( "Sprites/SkillIcons/{0}" , icon ) ) );
		}
		else
		{
			setLeaderSkill( null );
		}

		if( monsterCardData.gradeData[ grade ].passive_skill != 0 )
		{
			string icon = LogicDataManager.Instance.SkillPassiveDataStorage.SkillPassiveDataDict[ monsterCardData.gradeData[ grade ].passive_skill ].icon;
			setPassiveSkill( ResourceManager.Instance.Load<Sprite>( string.Format( "Sprites/SkillIcons/{0}" , icon ) ) );
		}
		else
		{
			setPassiveSkill( null );
		}

		if( monsterCardData.gradeData[ grade ].active_skill != 0 )
		{
			string icon = LogicDataManager.Instance.SkillActiveDataStorage.SkillActiveDataDict[ monsterCardData.gradeData[ grade ].active_skill ].icon;
			setActiveSkill( ResourceManager.Instance.Load<Sprite>( string.Format( "Sprites/SkillIcons/{0}" , icon ) ) );
		}
		else
		{
			setActiveSkill( null );
		}

		// Status values are found in two steps: the grade selects a status table, and the card's
		// atk_table, def_table and life_table entries for that grade index into its value array.
		MonsterCardStatusData statusData = LogicDataManager.Instance.MonsterCardStatusDataStorage.MonsterCardStatusDataDict[ grade ];

		setStatus( m_textStatusAttack , (int)statusData.value[ monsterCardData.gradeData[ grade ].atk_table ] );
		setStatus( m_textStatusDefence , (int)statusData.value[ monsterCardData.gradeData[ grade ].def_table ] );
		setStatus( m_textStatusHealth , (int)statusData.value[ monsterCardData.gradeData[ grade ].life_table ] );

		// assetname is passed as the bundle name and texture as the prefab name inside that
		// bundle.
		generateMonster( monsterCardData.assetname , monsterCardData.texture );
	}

	private void setGrade( int grade )
	{
		// Grade 1 maps to sprite index 0.
		m_imageGrade.EnableSprite( m_spriteListGrade[ grade - 1 ] , true , 1.0f , 1.0f );
	}

	private void setName( string name )
	{
		m_textMonsterName.text = name;
	}

	private void setSymbolMark( int symbol )
	{
		// Symbols count from 1, so symbol 2 uses m_spriteListSymbol[1].
		m_imageSymbol.EnableSprite( m_spriteListSymbol[ symbol - 1 ] , false , 1.0f , 1.0f );
	}

	private void setCost( int cost )
	{
		m_textCost.text = cost.ToString();
	}

	private void setEquipment( Sprite sprite )
	{
		m_imageEquipment.EnableSprite( sprite , true , 0.5f , 1.0f );
	}

	private void setEquipmentGrade( int grade )
	{
		// Equipment grades also count from 1.
		m_imageEquipmentGrade.EnableSprite( m_spriteListEquipmentGrade[ grade - 1 ] , true , 0.7f , 1.0f );
	}

	private void setLeaderSkill( Sprite sprite )
	{
		m_imageLeaderSkill.EnableSprite( sprite , false , 1.0f , 1.0f );
	}

	private void setPassiveSkill( Sprite sprite )
	{
		m_imagePassiveSkill.EnableSprite( sprite , false , 1.0f , 1.0f );
	}

	private void setActiveSkill( Sprite sprite )
	{
		m_imageActiveSkill.EnableSprite( sprite , false , 1.0f , 1.0f );
	}

	private void setStatus( Text text , int pow )
	{
		text.text = pow.ToString();
	}

	private void generateMonster( string assetName , string prefabName )
	{
		GameObject monsterObject = AssetBundleDownLoader.Instance.GetAsset<GameObject>( assetName , prefabName );
		// The instance is kept in m_objectMonster so that OnClickOkayButton can destroy it.
		m_objectMonster = InstantiationHelper.Instantiate( monsterObject , m_monsterParent , true );

		Animator monsterAnimator = m_objectMonster.GetComponent< Animator >();
		// A prefab without an Animator on its root is shown without the idle state being played.
		if(null != monsterAnimator)
		{
			monsterAnimator.Play ( "kIdle" , 0 , 0 );
		}


		disableMonsterShadowObject( m_objectMonster );
		
		SortMonsterSprites( m_objectMonster );
	}

	private void disableMonsterShadowObject( GameObject monsterObject )
	{
		// FindChild looks for a child named cha_shadow and returns null when there is none, in
		// which case nothing is hidden.
		Transform shadowTransform = monsterObject.transform.FindChild( "cha_shadow" );
		if( null != shadowTransform )
		{
			shadowTransform.gameObject.SetActive( false );
		}
	}
	
	private void SortMonsterSprites( GameObject monsterObject )
	{
		// Registers the monster with the shared sorting manager, starting from sorting order 71
		// and using the kZ rule. The manager's Initialize then re-runs so the new object is
		// included.
		SpriteSortingManager.Instance.SetMinimumSortingOrder( 71 );
		SpriteSortingManager.Instance.PushEnd( monsterObject , SpriteSortingManager.SortingType.kZ );
		SpriteSortingManager.Instance.Initialize();
	}

	public void OnClickOkayButton()
	{
		DCAudioClip audioClip = DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton);
		SoundManager.Instance.PlaySFX(audioClip);

		// DestroyImmediate removes the monster at once, so the following UnloadUnusedAssets can
		// release assets that only it referenced.
		DestroyImmediate( m_objectMonster );
		Resources.UnloadUnusedAssets();

		gameObject.SetActive( false );
	}
}
