/*
 * Ranking row for the infinite battle dungeon: rank, nickname, cleared stage, card data id, deck
 * and an isMe flag.
 */
using System.Collections.Generic;
using WelriMex.Logic;

public class InfiniteBattleDungeonRankingData : RankingData
{
	public bool isMe;

	public int rank;

	public int cardDataId;

	public string nickname;

	public int clearedStage;

	public List<MonsterCardInfo> deck;
}
