/*
 * Builds the concrete Creature for a CreatureInfo by dispatching on its type through a static
 * table filled once in the static constructor. Each builder creates the renderer and the creature
 * and looks up the hit and attack anchor transforms on the renderer's object. It then registers
 * one state processor per CreatureState on the creature's controller, so the states a creature can
 * enter depend on which builder made it. Characters, ordinary monsters, bosses and monster cards
 * differ mainly in which attack processor, if any, gets registered.
 */
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

public class CreatureFactory {
	public delegate Creature CreatureCreateDelegate(CreatureInfo info);

	/// <summary>
	/// Type-to-builder table; a type with no entry makes CreateCreature throw KeyNotFoundException
	/// from the dictionary indexer.
	/// </summary>
	private static Dictionary<CreatureType, CreatureCreateDelegate> m_createFunc;

	static CreatureFactory(){
		m_createFunc = new Dictionary<CreatureType, CreatureCreateDelegate>();
		m_createFunc[CreatureType.kCharacter] = createCharacter;
		m_createFunc[CreatureType.kMonster] = createMonster;
		m_createFunc[CreatureType.kBossMonster] = createBossMonster;
		m_createFunc[CreatureType.kMonsterCard] = createMonsterCard;
	}

	public CreatureFactory ()
	{
	}

	public static Creature CreateCreature(CreatureInfo info){
		// The builder is picked by info.type and called with the same info.
		var creature = m_createFunc [info.type] (info);
		return creature;
	}

//캐릭터 생성 로직
	private static Creature createCharacter(CreatureInfo info){
		Character character = new Character(new CharacterRenderer(info.id), info);

		TStateController<CreatureState> controller = character.GetStateController();
		controller.AddState(CreatureState.kAppear, new CreatureAppearProcessor(character));
		controller.AddState(CreatureState.kDisappear, new CreatureDisappearProcessor(character));

		// hit_dummy is looked up for every character, while the attack anchor below depends on the
		// id.
		character.GetRenderer().hit_dummy = character.GetRenderer().GetObject().transform.FindChild("hit_dummy");
		// Ids 1 and 2 use the attack_dummy child and ids 3 and 4 the range_dummy child; any other
		// id gets the attack processor with no attack anchor set here.
		switch(info.id){
		case 1:
		case 2:
		{//근접 캐릭터 state
			controller.AddState(CreatureState.kAttack, new CreatureAttackProcessor(character));
			character.GetRenderer().attack_dummy = character.GetRenderer().GetObject().transform.FindChild("attack_dummy");
		}
			break;
		case 3:
		case 4:
		{//원거리 캐릭터 state
			controller.AddState(CreatureState.kAttack, new CreatureAttackProcessor(character));
			character.GetRenderer().attack_dummy = character.GetRenderer().GetObject().transform.FindChild("range_dummy");
		}
			break;
		default:
		{
			controller.AddState(CreatureState.kAttack, new CreatureAttackProcessor(character));
		}
			break;
		}
		controller.AddState(CreatureState.kDragonAttack, new DragonAttackProcessor(character));
		controller.AddState(CreatureState.kDamaged, new CreatureDamagedProcessor(character));
		controller.AddState(CreatureState.kDie, new CreatureDieProcessor(character));
		// Characters use the die processor for both kDie and kDying, whereas monsters get a
		// separate dying processor.
		controller.AddState(CreatureState.kDying, new CreatureDieProcessor(character));
		controller.AddState(CreatureState.kIdle, new CreatureIdleProcessor(character));
		controller.AddState(CreatureState.kWin, new CharacterVictoryProcessor(character));
		controller.AddState(CreatureState.kRun, new CharacterRunProcessor(character));
		controller.AddState(CreatureState.kBattleIdle, new CharacterBattleIdleProcessor (character));
		return character;
	}
//하수인 생성 로직
	private static Creature createMonster(CreatureInfo info){
		// The indexer throws KeyNotFoundException if the id has no monster data, before any
		// renderer is built.
		MonsterData monsterInfo = TMonoSingleton<LogicDataManager>.Instance.MonsterDataStorage.MonsterDataDict[info.id];
		Monster monster = new Monster(new MonsterRenderer(info.id, false), info);

		// Attack patterns are set up for ordinary and boss monsters only; monster cards skip this
		// step.
		monster.InitializePattern();

		monster.GetRenderer().hit_dummy = monster.GetRenderer().GetObject().transform.FindChild("hit_dummy");
		TStateController<CreatureState> controller = monster.GetStateController();
		controller.AddState(CreatureState.kAppear, new CreatureAppearProcessor(monster));
		controller.AddState(CreatureState.kDisappear, new CreatureDisappearProcessor(monster));
		controller.AddState(CreatureState.kDamaged, new CreatureDamagedProcessor(monster));
		controller.AddState(CreatureState.kDie, new CreatureDieProcessor(monster));
		controller.AddState(CreatureState.kDying, new CreatureDyingProcessor(monster));
		controller.AddState(CreatureState.kIdle, new CreatureIdleProcessor(monster));
		controller.AddState(CreatureState.kTurnCheck, new MonsterTurnCheckProcessor(monster));
		// Type comes from the stat's type, which for monsters is the data's monster_type. Hammer
		// and sword use a melee processor at attack_dummy, bow and wand a ranged one at
		// range_dummy, and any other value registers no kAttack state.
		switch((SlotType)monster.Type){
		case SlotType.kHammer:
		case SlotType.kSword:
		{
			monster.GetRenderer().attack_dummy = monster.GetRenderer().GetObject().transform.FindChild("attack_dummy");
			controller.AddState(CreatureState.kAttack, new MonsterAttackProcessor(monster));
		}
			break;
		case SlotType.kBow:
		case SlotType.kWand:
		{
			monster.GetRenderer().attack_dummy = monster.GetRenderer().GetObject().transform.FindChild("range_dummy");
			controller.AddState(CreatureState.kAttack, new MonsterRangeAttackProcessor(monster));
		}
			break;
		}
		return monster;
	}

	private static Creature createBossMonster(CreatureInfo info){
		Monster monster = new Monster(new MonsterRenderer(info.id, false), info);

		monster.InitializePattern();

		monster.GetRenderer().hit_dummy = monster.GetRenderer().GetObject().transform.FindChild("hit_dummy");
		TStateController<CreatureState> controller = monster.GetStateController();
		controller.AddState(CreatureState.kAppear, new CreatureAppearProcessor(monster));
		controller.AddState(CreatureState.kDisappear, new CreatureDisappearProcessor(monster));
		controller.AddState(CreatureState.kDamaged, new CreatureDamagedProcessor(monster));
		controller.AddState(CreatureState.kDie, new CreatureDieProcessor(monster));
		controller.AddState(CreatureState.kDying, new CreatureDyingProcessor(monster));
		controller.AddState(CreatureState.kIdle, new CreatureIdleProcessor(monster));
		controller.AddState(CreatureState.kTurnCheck, new MonsterTurnCheckProcessor(monster));
		switch((SlotType)monster.Type){
		case SlotType.kHammer:
		case SlotType.kSword:
		{
			monster.GetRenderer().attack_dummy = monster.GetRenderer().GetObject().transform.FindChild("attack_dummy");
			// Bosses use the same boss attack processor for melee and ranged types; only the
			// anchor child differs.
			controller.AddState(CreatureState.kAttack, new BossAttackProcessor(monster));
		}
			break;
		case SlotType.kBow:
		case SlotType.kWand:
		{
			monster.GetRenderer().attack_dummy = monster.GetRenderer().GetObject().transform.FindChild("range_dummy");
			controller.AddState(CreatureState.kAttack, new BossAttackProcessor(monster));
		}
			break;
		}
		return monster;
	}

	private static Creature createMonsterCard(CreatureInfo info){
		MonsterData monsterInfo = TMonoSingleton<LogicDataManager>.Instance.MonsterDataStorage.MonsterDataDict[info.id];
		// Passes true to the renderer, where the other monster builders pass false.
		Monster monster = new Monster(new MonsterRenderer(info.id, true), info);

		monster.GetRenderer().hit_dummy = monster.GetRenderer().GetObject().transform.FindChild("hit_dummy");
		TStateController<CreatureState> controller = monster.GetStateController();
		controller.AddState(CreatureState.kAppear, new CreatureAppearProcessor(monster));
		controller.AddState(CreatureState.kDisappear, new CreatureDisappearProcessor(monster));
		controller.AddState(CreatureState.kDamaged, new CreatureDamagedProcessor(monster));
		controller.AddState(CreatureState.kDie, new CreatureDieProcessor(monster));
		controller.AddState(CreatureState.kDying, new CreatureDyingProcessor(monster));
		controller.AddState(CreatureState.kIdle, new CreatureIdleProcessor(monster));
		// Monster cards get no kAttack processor and no attack anchor.
		controller.AddState(CreatureState.kTurnCheck, new MonsterTurnCheckProcessor(monster));


		return monster;
	}
}
