/*
 * Builds monster CreatureInfo values and computes the starting CreatureStat for a creature.
 * Monsters read life and attack from their MonsterInfo, while a character sums the stats of every
 * card in the current deck plus any friend card.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using DCClient.Data;

public class CreatureHelper {

	public static CreatureInfo GenerateMonsterInfo(int pos, MonsterInfo monster, bool isBoss = false){
		var creatureInfo = new CreatureInfo () {
			type = isBoss ? CreatureType.kBossMonster : CreatureType.kMonster,
			id = monster.dataId,
			monsterInfo = monster,
			pos = pos,
		};

		return creatureInfo;
	}


	public static CreatureStat CalCulateCreatureStat(CreatureInfo info){
		CreatureStat stat = null;
		// Monster cards match no case and get null.
		switch(info.type){
		case CreatureType.kMonster:
		case CreatureType.kBossMonster:
			stat = creatureStatMonster (info);
			break;
		case CreatureType.kCharacter:
			stat = creatureStatCharacter(info);
			break;
		}
		return stat;
	}
#region character
	private static CreatureStat creatureStatCharacter(CreatureInfo character){
		var inDeckCards = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards ();
		if (TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FriendMonsterCard != null) {
			inDeckCards.Add (TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FriendMonsterCard);
		}

		var stat = new CreatureStat();
		for(int i=0; i<inDeckCards.Count; i++){
			var s = creatureStatMonsterCard(inDeckCards[i]);
			// Summed with CreatureStat's + operator, which adds most fields but combines dodge as
			// independent chances (20 and 30 give 100*(1-0.8*0.7) = 44). Level, type and revive
			// stay those of the zeroed starting stat.
			stat += s;
		}
		return stat;
	}

	private static CreatureStat creatureStatMonsterCard(ClientMonsterCard monsterCard){
		var stat = new CreatureStat();
		stat.atk = monsterCard.Attack;
		stat.def = monsterCard.Defence;
		stat.type = monsterCard.Data.symbol;
		stat.life = monsterCard.Health;
		stat.dodge = monsterCard.GetEquipmentDodgeStat ();
		stat.hpDrain = monsterCard.GetEquipmentDrainStat ();
		stat.lifeRegen = monsterCard.GetEquipmentLifeRegenStat ();
		return stat;
	}
#endregion

#region monster
	private static CreatureStat creatureStatMonster(CreatureInfo info){
		var stat = new CreatureStat();
		MonsterData data = TMonoSingleton<LogicDataManager>.Instance.MonsterDataStorage.MonsterDataDict[info.id];
		stat.life = info.monsterInfo.life;
		// Monsters start with no defence, so DecreaseDefence leaves their damage unreduced.
		stat.def = 0;
		stat.atk = info.monsterInfo.atk;
		stat.type = data.monster_type;
		return stat;
	}
#endregion
}
