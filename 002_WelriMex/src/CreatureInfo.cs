/*
 * Serializable spawn description of a creature: type, data id, slot position, and the monster or
 * card data stats read from.
 */
using System;
using WelriMex.Logic;
using DCClient.Data;

[Serializable]
public class CreatureInfo {
	public CreatureType type;
	public int id;
	public int level;
	public int exp;
	public int stack;
	public int pos;

	public ulong instanceId;

	public RewardInfo reward;

	//장비 정보
	public EquipmentItem[] equipments;

	public MonsterInfo monsterInfo;

	//몬스터 카드 정보(PvP전용)
	public ClientMonsterCard monsterCard;
}
