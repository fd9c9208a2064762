/*
 * Wraps one server exploration record with its slot and quest data, its expiry as a DateTime, its
 * state and four pending monster slots. If the exploration is in progress and not yet expired when
 * built, a coroutine checks once a second and raises the static ExploreDone event with this
 * instance once UTC time passes the expiry.
 */
using System;
using System.Collections;
using UnityEngine;
using WelriMex.Logic;


public class ClientExploration
{
	public ExploreInfo info;
	public ExploreData data;
	public ExploreQuestData questData;
	public DateTime expireTime;
	public ExploreState state;

	public ClientMonsterCard[] tempEquippedMonsterCards;

	public static event Action<ClientExploration> ExploreDone;

	public ClientExploration (ExploreInfo info)
	{
		this.info = info;
		data = LogicDataManager.Instance.ExploreDataStorage.ExploreDataDict [(int)this.info.slot];
		questData = LogicDataManager.Instance.ExploreQuestDataStorage.ExploreQuestDataDict [(int)this.info.dataId];
		expireTime = WelriMex.Data.TimeUtility.GetTimeFromTimestamp(this.info.expireTimstamp);
		state = (ExploreState)this.info.state;
		
		ResetTempEquippedMonsterCards ();

		checkExploreDone ();
	}

	public void ResetTempEquippedMonsterCards ()
	{
		// Four entries, sent as member1 to member4 by the start request; a null entry is an empty
		// slot.
		tempEquippedMonsterCards = new ClientMonsterCard[4];
	}

	void checkExploreDone ()
	{
		if (ExploreState.kInProgress == state && expireTime > DateTime.UtcNow) {
			new Task (exploreTimer (), true);
		}
	}
	
	IEnumerator exploreTimer ()
	{
		WaitForSeconds oneSecond = new WaitForSeconds (1);
		while (expireTime > DateTime.UtcNow) {
			yield return oneSecond;
		}

		if (null != ExploreDone) {
			ExploreDone.Invoke(this);
		}
	}
}
