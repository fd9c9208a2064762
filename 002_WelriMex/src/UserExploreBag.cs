/*
 * Keeps the client's list of explorations and syncs it with the server through data, start and
 * finish requests. Server records are merged by exploreId: any matching entry is dropped, and a
 * new ClientExploration built from the record is appended, which also starts its expiry timer when
 * one is due. Each request shows the loading indicator and reports through taskDone, passing an
 * empty string on success and the error text on failure. Starting tags the chosen monster cards
 * with the exploreId, and finishing grants rewards, clears that tag, removes the entry and reloads
 * the whole list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using DCClient.Data;
using WelriMex.Logic;
using WelriMex;
using WelriMex.Network;


public class UserExploreBag
{
	public List<ClientExploration> ExploreList {
		get {
			return m_exploreList;
		}
	}
	List<ClientExploration> m_exploreList;

	public UserExploreBag ()
	{
		m_exploreList = new List<ClientExploration>();
	}

	public List<ClientExploration> GetExploreListTimeTypeAt (int typeId)
	{
		// Filters by the slot data's time_type; the start request logs time_type 1 as an explore
		// action and any other value as a discovery.
		return m_exploreList.FindAll((ClientExploration explore) => explore.data.time_type == typeId);
	}

	public bool IsNewMarkMain ()
	{
		foreach (ClientExploration aExplore in m_exploreList) {
			// True when any in-progress exploration has passed its expiry time but has not yet
			// been finished through a request.
			if (aExplore.state == ExploreState.kInProgress && DateTime.UtcNow >= aExplore.expireTime) {
				return true;
			}
		}

		return false;
	}

	void removeExplore (ClientExploration exploration)
	{
		m_exploreList.Remove(exploration);
	}

	public void ClearAllExplore ()
	{
		m_exploreList.Clear();
	}

	/// <summary>
	/// Sets the explore list.
	/// </summary>
	/// <param name="exploreList">Explore list.</param>
	void setExploreList (List<ExploreInfo> exploreList)
	{
		// Merges only: entries the server no longer lists stay in the local list.
		for (int i = 0; i < exploreList.Count; i++) {
			addAndUpdateExplore(exploreList[i]);
		}
	}

	void addAndUpdateExplore (ExploreInfo info)
	{
        // Replacing the entry instead of updating it moves it to the end of the list and rebuilds
        // its data, expiry and state from the new record.
        var existingExplore = m_exploreList.Find((ClientExploration explore) => explore.info.exploreId == info.exploreId);
		if (existingExplore != null) {
			m_exploreList.Remove(existingExplore);

            m_exploreList.Add(new ClientExploration(info));
		} else {
            m_exploreList.Add(new ClientExploration(info));
		}
	}

	/// <summary>
	/// Checks the require new explore data.
	/// </summary>
	/// <param name="userLevel">User level.</param>
	public void CheckRequireNewExploreData (int beforeLevel, int userLevel)
	{
		bool isRequiring = false;
		foreach (KeyValuePair<int, ExploreData> aKeyValuePair in LogicDataManager.Instance.ExploreDataStorage.ExploreDataDict) {
			// The level range is inclusive at both ends; for example, beforeLevel 4, userLevel 6
			// and an open_level of 5 trigger one data request, and its result is ignored.
			for (int i = beforeLevel; i <= userLevel; i++) {
				if (aKeyValuePair.Value.open_level == i) {
					// new explore poping on level
					isRequiring = true;
					break;
				}
			}
			
			if (isRequiring) {
				break;
			}
		}

		if (isRequiring) {
			RequestExploreData (delegate(string obj) {
				return;
			});
		}
	}

	/// <summary>
	/// Requests the explore data.
	/// </summary>
	/// <param name="taskDone">Task done.</param>
	public void RequestExploreData (Action<string> taskDone)
	{
		UIIndicator.Display(true);
		ExploreDataRequestMessage exploreDataRequestMessage = new ExploreDataRequestMessage();
		NetworkManager.Instance.RequestMessage<ExploreDataRequestMessage, ExploreDataResultMessage> (exploreDataRequestMessage, exploreDataResultMessage => {

			// A null exploreList leaves the list unchanged but is still reported as success.
			if (null != exploreDataResultMessage.exploreList) {
                setExploreList(exploreDataResultMessage.exploreList);
			}

			taskDone.Invoke(string.Empty);
			UIIndicator.Display(false);
		}, error => {
			taskDone.Invoke(error.ToString());
			UIIndicator.Display(false);
		});
	}

	/// <summary>
	/// Requests the start exploration.
	/// </summary>
	/// <param name="exploration">Exploration.</param>
	/// <param name="taskDone">Task done.</param>
	public void RequestStartExploration (ClientExploration exploration, Action<string> taskDone)
	{
		UIIndicator.Display(true);
		ExploreStartRequestMessage exploreStartRequestMessage = new ExploreStartRequestMessage();
		exploreStartRequestMessage.exploreId = exploration.info.exploreId;
		// Empty slots are sent as id 0.
		exploreStartRequestMessage.member1 = exploration.tempEquippedMonsterCards[0] != null ? exploration.tempEquippedMonsterCards[0].UniqueId : 0;
		exploreStartRequestMessage.member2 = exploration.tempEquippedMonsterCards[1] != null ? exploration.tempEquippedMonsterCards[1].UniqueId : 0;
		exploreStartRequestMessage.member3 = exploration.tempEquippedMonsterCards[2] != null ? exploration.tempEquippedMonsterCards[2].UniqueId : 0;
		exploreStartRequestMessage.member4 = exploration.tempEquippedMonsterCards[3] != null ? exploration.tempEquippedMonsterCards[3].UniqueId : 0;

		NetworkManager.Instance.RequestMessage<ExploreStartRequestMessage, ExploreStartResultMessage> (exploreStartRequestMessage, exploreStartResultMessage => {

			GoogleAnalyticsLS.LogEvent ("Action", "Ruin", exploration.data.time_type == 1 ? "ActionRuinExplore" : "ActionRuinDiscovery");

			// Cards are tagged with the exploreId only after the server accepts the start, and
			// RequestFinishExploration later finds them by that id.
			for (int i = 0; i < exploration.tempEquippedMonsterCards.Length; i++) {
				if (null != exploration.tempEquippedMonsterCards[i]) {
					exploration.tempEquippedMonsterCards[i].SetExploreId(exploration.info.exploreId);
				}
			}
			
			// The record returned by the server replaces the local one, bringing in its new state
			// and expiry.
			addAndUpdateExplore(exploreStartResultMessage.explore);
			taskDone.Invoke(string.Empty);
			UIIndicator.Display(false);
		}, error => {
			taskDone.Invoke(error.ToString ());
			UIIndicator.Display(false);
		});
	}

	public void RequestFinishExploration (ClientExploration clientExploration, bool isCash, Action<string> taskDone)
	{
		UIIndicator.Display(true);
		ExploreFinishRequestMessage exploreFinishMessage = new ExploreFinishRequestMessage ();
		exploreFinishMessage.exploreId = clientExploration.info.exploreId;
		exploreFinishMessage.isCash = isCash;
		
		NetworkManager.Instance.RequestMessage<ExploreFinishRequestMessage, ExploreFinishResultMessage> (exploreFinishMessage, exploreFinishResultMessage => {
			UserManager.Instance.AddReward (exploreFinishResultMessage.rewardResult, false);
			
			// Cards tagged with this exploreId at start are reset to 0.
			List<ClientMonsterCard> monsterCardToResetExploreId = UserManager.Instance.UserMonsterCardBag.FindExploreMonsterCards (clientExploration.info.exploreId);
			for (int i = 0; i < monsterCardToResetExploreId.Count; i++) {
				monsterCardToResetExploreId[i].SetExploreId(0);
			}

			// The local entry is removed first and then the whole list is reloaded; taskDone
			// reports the reload's error text, or an empty string if the reload succeeded.
			removeExplore(clientExploration);
			
			RequestExploreData(error => {
				if (string.IsNullOrEmpty (error)) {
					taskDone.Invoke(string.Empty);
				} else {
					taskDone.Invoke(error);
				}
				UIIndicator.Display(false);
			});
		}, error => {
			taskDone.Invoke(error.ToString ());
			UIIndicator.Display(false);
		});
	}
    
}
