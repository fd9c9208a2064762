/*
 * Singleton cache of ranking tables for the infinite battle dungeon and for weekly and all-time
 * guild rankings, each table a dictionary keyed by rank position. Initialize must run first,
 * because every other member indexes RankingDict and ShouldRefreshRankingListDict directly. The
 * range request methods finish at once when the requested ranks are all cached and the refresh
 * flag is false; otherwise they ask NetworkManager and merge the returned rows through
 * AddRankingDataList and AddRankingData. Callbacks receive an empty string on success, "Empty
 * data." for an empty reply, or the error text, and a loading indicator is shown while a request
 * is pending.
 */
using System;
using System.Collections.Generic;
using WelriMex.Logic;
using WelriMex.Network;
using PelbeLor.Library;

public class RankingManager : TMonoSingleton<RankingManager>
{
	public enum RankingType
	{
		InfiniteBattle,
		GuildRanking_Weekly,
		GuildRanking_Total,
		Count
	}

	/// <summary>
	/// changeMyRanking compares against the literal 50, which matches this value.
	/// </summary>
	public const int m_visibleMaxRankingNumber = 50;

	private long m_battleInfiniteTotalRankUser;

	private long m_battleInfiniteMyRanking;

	private long m_guildWeeklyMyRanking;

	private long m_guildTotalMyRanking;

	public long BattleInfinfiniteTotalRankUser
	{
		get
		{
			return m_battleInfiniteTotalRankUser;
		}
		set
		{
			m_battleInfiniteTotalRankUser = value;
		}
	}

	public long BattleInfiniteMyRanking
	{
		get
		{
			return m_battleInfiniteMyRanking;
		}
		set
		{
			// A rank of zero means no ranking, so it is stored without touching the cached table.
			if (value != 0L)
			{
				changeMyRanking(RankingType.InfiniteBattle, m_battleInfiniteMyRanking, value);
			}
			m_battleInfiniteMyRanking = value;
		}
	}

	public long GuildWeeklyMyRanking
	{
		get
		{
			return m_guildWeeklyMyRanking;
		}
		set
		{
			m_guildWeeklyMyRanking = value;
		}
	}

	public long GuildTotalMyRanking
	{
		get
		{
			return m_guildTotalMyRanking;
		}
		set
		{
			m_guildTotalMyRanking = value;
		}
	}

	/// <summary>
	/// If the new rank is in the top 50, this drops cached ranks 1 to 50 of that table so the next
	/// request for that range fetches them again. For example, a new rank of 12 clears all fifty
	/// entries, while a rank of 80 clears nothing.
	/// </summary>
	private void changeMyRanking(RankingType type, long beforeRanking, long currentRanking)
	{
		if (currentRanking <= 50)
		{
			for (int i = 1; i <= 50; i++)
			{
				if (RankingDict[type].ContainsKey(i))
				{
					RankingDict[type].Remove(i);
				}
			}
		}
	}

	public override void Initialize()
	{
		initializeRankingDict();
	}

	/// <summary>
	/// Creates an empty table and a refresh flag set to true for each RankingType value below
	/// Count, so the first request of each type always goes to the server.
	/// </summary>
	private void initializeRankingDict()
	{
		RankingDict = new Dictionary<RankingType, Dictionary<long, RankingInfo>>();
		ShouldRefreshRankingListDict = new Dictionary<RankingType, bool>();
		int num = (int)RankingType.Count;
		for (int i = 0; i < num; i++)
		{
			RankingType key = (RankingType)i;
			RankingDict.Add(key, new Dictionary<long, RankingInfo>());
			ShouldRefreshRankingListDict.Add(key, value: true);
		}
	}

	private RankingInfo getRankingInfo(RankingType type, long ranking)
	{
		RankingInfo rankingInfo = new RankingInfo();
		switch (type)
		{
		case RankingType.InfiniteBattle:
			rankingInfo.uid = TMonoSingleton<UserManager>.Instance.UserProperty.uid;
			rankingInfo.score = TMonoSingleton<UserManager>.Instance.BattleInfiniteInfo.lastClearLevel;
			break;
		case RankingType.GuildRanking_Weekly:
			rankingInfo.uid = TMonoSingleton<SocialManager>.Instance.MyGuildInfo.guildId;
			rankingInfo.score = TMonoSingleton<SocialManager>.Instance.MyGuildInfo.point_weekly;
			break;
		case RankingType.GuildRanking_Total:
			rankingInfo.uid = TMonoSingleton<SocialManager>.Instance.MyGuildInfo.guildId;
			rankingInfo.score = TMonoSingleton<SocialManager>.Instance.MyGuildInfo.point;
			break;
		}
		rankingInfo.ranking = ranking;
		return rankingInfo;
	}

	public override void Destroy()
	{
	}

	public Dictionary<RankingType, Dictionary<long, RankingInfo>> RankingDict { get; set; }

	/// <summary>
	/// Scans the cached infinite-battle rows for the uid and returns 0 when none matches;
	/// AddRankingData never stores rank 0, so 0 cannot be confused with a real rank.
	/// </summary>
	public long FindPlayerInfiniteDungeonRanking(ulong uid)
	{
		long result = 0L;
		foreach (RankingInfo value in RankingDict[RankingType.InfiniteBattle].Values)
		{
			if (value.uid == uid)
			{
				result = value.ranking;
				break;
			}
		}
		return result;
	}

	private Dictionary<RankingType, bool> ShouldRefreshRankingListDict { get; set; }

	/// <summary>
	/// Sets only the flag and keeps the cached rows, so the next range request of this type goes to
	/// the server even if every rank is cached.
	/// </summary>
	public void ResetRankingData(RankingType type)
	{
		ShouldRefreshRankingListDict[type] = true;
	}

	/// <summary>
	/// A null list is ignored. Rows are added in order, so a later row with the same rank replaces
	/// an earlier one.
	/// </summary>
	public void AddRankingDataList(RankingType type, List<RankingInfo> rankingInfoList)
	{
		if (rankingInfoList == null)
		{
			return;
		}
		for (int i = 0; i < rankingInfoList.Count; i++)
		{
			AddRankingData(type, rankingInfoList[i]);
		}
	}

	public void AddRankingData(RankingType type, RankingInfo rankingInfo)
	{
		// Rank 0 stands for no rank and is never cached.
		if (rankingInfo.ranking == 0L)
		{
			return;
		}
		// When the row's uid equals the player's guild id, the matching guild rank property is
		// updated; for InfiniteBattle rows the switch has no matching case.
		if (TMonoSingleton<SocialManager>.Instance.MyGuildInfo != null && rankingInfo.uid == TMonoSingleton<SocialManager>.Instance.MyGuildInfo.guildId)
		{
			switch (type)
			{
			case RankingType.GuildRanking_Total:
				GuildTotalMyRanking = rankingInfo.ranking;
				break;
			case RankingType.GuildRanking_Weekly:
				GuildWeeklyMyRanking = rankingInfo.ranking;
				break;
			}
		}
		// The table is keyed by rank, so a row for a rank that is already taken overwrites the old
		// row even if it belongs to a different uid.
		if (RankingDict[type].ContainsKey(rankingInfo.ranking))
		{
			RankingDict[type][rankingInfo.ranking] = rankingInfo;
		}
		else
		{
			RankingDict[type].Add(rankingInfo.ranking, rankingInfo);
		}
	}

	/// <summary>
	/// The cache check treats start as inclusive and stop as exclusive: start 1 and stop 51 checks
	/// ranks 1 to 50, and a single missing rank requests the whole range.
	/// </summary>
	public void RequestBattleInfiniteRanking(int start, int stop, Action<string> taskDone)
	{
		bool flag = ShouldRefreshRankingListDict[RankingType.InfiniteBattle];
		for (long num = start; num < stop; num++)
		{
			if (!RankingDict[RankingType.InfiniteBattle].ContainsKey(num))
			{
				flag = true;
				break;
			}
		}
		if (flag)
		{
			UIIndicator.Display(msg: true);
			BattleInfiniteRankingRequest battleInfiniteRankingRequest = new BattleInfiniteRankingRequest();
			battleInfiniteRankingRequest.start = start;
			battleInfiniteRankingRequest.stop = stop;
			TMonoSingleton<NetworkManager>.Instance.RequestMessage<BattleInfiniteRankingRequest, BattleInfiniteRankingResult>(battleInfiniteRankingRequest, delegate(BattleInfiniteRankingResult battleInfiniteRankingResult)
			{
				// A reply that holds only one row, with uid 0, is treated as the server's empty
				// result.
				if (battleInfiniteRankingResult.rankingInfos.Count == 1 && battleInfiniteRankingResult.rankingInfos[0].uid == 0)
				{
					taskDone("Empty data.");
				}
				else
				{
					AddRankingDataList(RankingType.InfiniteBattle, battleInfiniteRankingResult.rankingInfos);
					taskDone(string.Empty);
				}
				UIIndicator.Display(msg: false);
			}, delegate(RequestErrorType error)
			{
				// The error value is converted to its string form for the callback.
				taskDone(string.Empty + error);
				UIIndicator.Display(msg: false);
			});
		}
		else
		{
			taskDone(string.Empty);
		}
	}

	/// <summary>
	/// Always asks the server without checking the cache. useIndicator controls the loading
	/// indicator on both the success path and the error path.
	/// </summary>
	public void RequestPlayerInfiniteRanking(List<ulong> playerUids, Action<string> taskDone, bool useIndicator = true)
	{
		if (useIndicator)
		{
			UIIndicator.Display(msg: true);
		}
		BattleInfiniteUserRankingRequest battleInfiniteUserRankingRequest = new BattleInfiniteUserRankingRequest();
		battleInfiniteUserRankingRequest.uids = playerUids;
		TMonoSingleton<NetworkManager>.Instance.RequestMessage<BattleInfiniteUserRankingRequest, BattleInfiniteUserRankingResult>(battleInfiniteUserRankingRequest, delegate(BattleInfiniteUserRankingResult battleInfiniteUserRankingResult)
		{
			// Unlike the range request, a null list is also treated as empty here.
			if (battleInfiniteUserRankingResult.rankingInfos == null || (battleInfiniteUserRankingResult.rankingInfos.Count == 1 && battleInfiniteUserRankingResult.rankingInfos[0].uid == 0))
			{
				taskDone("Empty data.");
			}
			else
			{
				AddRankingDataList(RankingType.InfiniteBattle, battleInfiniteUserRankingResult.rankingInfos);
				taskDone(string.Empty);
			}
			if (useIndicator)
			{
				UIIndicator.Display(msg: false);
			}
		}, delegate(RequestErrorType error)
		{
			taskDone(string.Empty + error);
			if (useIndicator)
			{
				UIIndicator.Display(msg: false);
			}
		});
	}

	/// <summary>
	/// Fetches weekly and all-time rows for the given guilds in one call. Each list is merged only
	/// if it is non-null and is not the single uid-0 placeholder, and success is reported even when
	/// neither list is merged.
	/// </summary>
	public void RequestGuildRanking(List<ulong> guildUids, Action<string> taskDone)
	{
		UIIndicator.Display(msg: true);
		GuildRankingRequest guildRankingRequest = new GuildRankingRequest();
		guildRankingRequest.guildIds = guildUids;
		TMonoSingleton<NetworkManager>.Instance.RequestMessage<GuildRankingRequest, GuildRankingResult>(guildRankingRequest, delegate(GuildRankingResult guildRankingResult)
		{
			if (guildRankingResult.weekly != null && (guildRankingResult.weekly.Count != 1 || guildRankingResult.weekly[0].uid != 0))
			{
				AddRankingDataList(RankingType.GuildRanking_Weekly, guildRankingResult.weekly);
			}
			if (guildRankingResult.alltime != null && (guildRankingResult.alltime.Count != 1 || guildRankingResult.alltime[0].uid != 0))
			{
				AddRankingDataList(RankingType.GuildRanking_Total, guildRankingResult.alltime);
			}
			taskDone(string.Empty);
			UIIndicator.Display(msg: false);
		}, delegate(RequestErrorType error)
		{
			taskDone(string.Empty + error);
			UIIndicator.Display(msg: false);
		});
	}

	public void RequestGuildRanking(GuildRankingType guildRankingType, int start, int end, Action<string> taskDone)
	{
		UIIndicator.Display(msg: true);
		// kAlltime selects the total table and any other value selects the weekly table for the
		// cache check.
		RankingType type = ((guildRankingType == GuildRankingType.kAlltime) ? RankingType.GuildRanking_Total : RankingType.GuildRanking_Weekly);
		bool flag = ShouldRefreshRankingListDict[type];
		for (long num = start; num < end; num++)
		{
			if (!RankingDict[type].ContainsKey(num))
			{
				flag = true;
				break;
			}
		}
		if (flag)
		{
			GuildRankingRangeRequest guildRankingRangeRequest = new GuildRankingRangeRequest();
			guildRankingRangeRequest.start = (uint)start;
			guildRankingRangeRequest.stop = (uint)end;
			guildRankingRangeRequest.rankingType = (uint)guildRankingType;
			TMonoSingleton<NetworkManager>.Instance.RequestMessage<GuildRankingRangeRequest, GuildRankingRangeResult>(guildRankingRangeRequest, delegate(GuildRankingRangeResult guildRankingRangeResult)
			{
				if (guildRankingRangeResult.rankingInfos == null || (guildRankingRangeResult.rankingInfos.Count == 1 && guildRankingRangeResult.rankingInfos[0].uid == 0))
				{
					taskDone("Empty data.");
				}
				else
				{
					AddRankingDataList((guildRankingType != GuildRankingType.kWeekly) ? RankingType.GuildRanking_Total : RankingType.GuildRanking_Weekly, guildRankingRangeResult.rankingInfos);
					taskDone(string.Empty);
				}
				UIIndicator.Display(msg: false);
			}, delegate(RequestErrorType error)
			{
				taskDone(string.Empty + error);
				UIIndicator.Display(msg: false);
			});
		}
		else
		{
			taskDone(string.Empty);
			// The indicator is shown before the cache check, so this path has to hide it too.
			UIIndicator.Display(msg: false);
		}
	}
}
