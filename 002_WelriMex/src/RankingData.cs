/*
 * Base ranking entry holding a player info and a ranking info; the ranking info has no public
 * getter, so only subclasses can read it.
 */
using WelriMex.Logic;

public class RankingData
{
	protected PlayerInfo playerInfo;

	protected RankingInfo rankingInfo;

	public void SetPlayerInfo(PlayerInfo playerInfo)
	{
		this.playerInfo = playerInfo;
	}

	public PlayerInfo GetPlayerInfo()
	{
		return playerInfo;
	}

	public void SetRankingInfo(RankingInfo rankingInfo)
	{
		this.rankingInfo = rankingInfo;
	}
}
