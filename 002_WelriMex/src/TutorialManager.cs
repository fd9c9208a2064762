/*
 * Runs the client side of tutorials as a singleton: it decides which tutorial applies, syncs its
 * start and clear state with the server, and drives a tutorial canvas that is created when first
 * needed. Initialize hooks UI display events, so opening a UI looks up a tutorial tied to it and
 * passes that tutorial to DoTutorial; CheckMainTutorial separately picks the next tutorial gated
 * by level. DoTutorial may first offer a skip popup, and then playTutorial either resumes an entry
 * already in state 1 or asks the server to start it. Start and clear responses update
 * UserManager's TutorialInfos, and m_currentTutorial carries the tutorial from a request to its
 * response handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WelriMex.Logic;
using WelriMex;
using WelriMex.Network;
using PelbeLor.Library;


public class TutorialManager : TMonoSingleton<TutorialManager>
{
	/// <summary>
	/// Set by StartTutorial and cleared by Initialize and TutorialReset.
	/// </summary>
	public bool isPlayingTutorial = false;

	public bool isWait;

	/// <summary>
	/// Created on the first StartTutorial and kept afterwards; TutorialReset only deactivates it,
	/// and Destroy destroys it.
	/// </summary>
	GameObject m_tutorialCanvas;

	/// <summary>
	/// RequestTutorialResult sends this id and the clear handlers mark it when the response
	/// arrives, so it must not change while a clear request is pending.
	/// </summary>
	TutorialType m_currentTutorial;
	/// <summary>
	/// Remembers the type sent by RequestTutorialStart so tutorialStartFail can still start it;
	/// tutorialStartSuccess uses the id returned by the server instead.
	/// </summary>
	TutorialType m_tempRequestStartTutorial;


	public override void Initialize ()
	{
		isPlayingTutorial = false;

		// Every UI that is displayed is then checked by UIOpenTutorialEvent for a tutorial bound
		// to it.
		UIManager.UIDisplayedEvent += UIOpenTutorialEvent;
	}

	public override void Destroy ()
	{
		UnityEngine.Object.Destroy (m_tutorialCanvas);
	}

	public TutorialCanvas GetTutorialCanvas ()
	{
		if (null != m_tutorialCanvas)
			return m_tutorialCanvas.GetComponent<TutorialCanvas> ();

		return null;
	}

	public void RequestTutorialResult (Action afterAction = null, Action<RequestErrorType> failAction = null)
	{
		UIIndicator.Display (true);

		TutorialClearRequest request = new TutorialClearRequest ();
		request.tutorialId = (uint)m_currentTutorial;
		Action action = null;

		// The success path always runs tutorialClearRequestSuccess first, so afterAction already
		// sees the updated TutorialInfos.
		if (null == afterAction) {
			action = () => {
				tutorialClearRequestSuccess();
			};
		} else {
			action = () => {
				tutorialClearRequestSuccess();
				afterAction.Invoke ();
			};
		}

		// A failAction from the caller replaces tutorialClearRequestFailed entirely, including its
		// indicator hiding and its TutorialState handling.
		if (null == failAction) {
			failAction = (RequestErrorType error) => {
				tutorialClearRequestFailed(error);
			};
		}
		

		NetworkManager.Instance.RequestMessage<TutorialClearRequest> (request, action, failAction);
	}

	public void RequestTutorialStart(TutorialType type){
		UIIndicator.Display (true);

		TutorialStartRequest request = new TutorialStartRequest ();
		request.tutorialId = (uint)type;

		m_tempRequestStartTutorial = type;

		NetworkManager.Instance.RequestMessage<TutorialStartRequest, TutorialStartResult> (request, tutorialStartSuccess, tutorialStartFail);
	}

	public void DoTutorial (TutorialType type,bool isRequest = true)
	{
		if (type == TutorialType.kInvalid) {
			return;
		}

		// These three types first show a skip popup; button index 1 skips tutorials through the
		// server, and any other button plays the chosen one.
		if (type == TutorialType.kMonsterCardIGrow || type == TutorialType.kMission || type == TutorialType.kMonsterCardSummon) {
			PopupViewDelegate _delegate = new PopupViewDelegate ();
			_delegate.ButtonClicked += (int buttonIndex) => {
				if(buttonIndex == 1) {
					requestSkipTutorials();
				} else {
					playTutorial(type);
				}
			};
			UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString("message_skip_tutorial"), true, _delegate);
		} else {
			playTutorial (type);
		}
	}

	void skipAllTutorials(TutorialType type){
	}

	/// <summary>
	/// On success the local TutorialInfos are replaced with the server's cleared list, and the main
	/// UI's opened event is sent again so the main screen re-evaluates with the new state; a
	/// failure only hides the indicator.
	/// </summary>
	void requestSkipTutorials(){
		UIIndicator.Display (true);

		TutorialSkipRequest request = new TutorialSkipRequest ();

		NetworkManager.Instance.RequestMessage<TutorialSkipRequest,TutorialSkipResult> (request, (result)=>{
			UserManager.Instance.SetTutorialInfos(result.clearTutorialInfos);

			UIMain _display =  UIManager.Instance.GetUI(UIType.kMain) as UIMain;
			_display.UIOpenedEvent(UIType.kMain);

			UIIndicator.Display (false);
		}, (error)=>{
			UIIndicator.Display (false);
		});
	}

	private void playTutorial (TutorialType type)
	{
		WelriMex.Logic.TutorialData data = LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict [(int)type];
		foreach (WelriMex.Logic.TutorialInfo aInfo in UserManager.Instance.TutorialInfos) {
			// An entry in state 1 is resumed without a new start request; if its end value is 2,
			// only the clear request is sent and the canvas is not opened here.
			if (aInfo.tutorialId == (uint)type && aInfo.state == 1) {

				m_currentTutorial = type;
				if (data.end == 2) {
					RequestTutorialResult();
				} else {
					StartTutorial (type);
				}

				return;
			}
		}

		// When no started entry exists, the server is asked first, and tutorialStartSuccess or
		// tutorialStartFail continue from there.
		RequestTutorialStart (type);
	}

	public void StartTutorial (TutorialType type)
	{
		// The canvas is built only once, and its camera is assigned at that moment from the
		// canvas's own layer.
		if (null == m_tutorialCanvas) {
			m_tutorialCanvas = InstantiationHelper.Instantiate (ResourceManager.Instance.Load<GameObject> ("Prefabs/TutorialCanvas"));
			setCanvas ();
		}
		// ESC stays disabled until TutorialReset turns it back on.
		SystemManager.Instance.UseESCKey = false;
		isPlayingTutorial = true;
		
		m_tutorialCanvas.GetComponent<TutorialCanvas>().DoTutorial (type);
	}

	void tutorialStartSuccess (TutorialStartResult tutorialStartResult)
	{
		UIIndicator.Display (false);

		// Any material granted with the start is added as a reward before the tutorial begins.
		if (null != tutorialStartResult.material) {
			UserManager.Instance.AddReward(tutorialStartResult.material, true);
		}

		m_currentTutorial = (TutorialType)tutorialStartResult.tutorial.tutorialId;
		WelriMex.Logic.TutorialData data = LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict [(int)m_currentTutorial];
		// For end value 2 the clear request goes out first and the tutorial starts only after that
		// request succeeds.
		if (data.end == 2) {
			RequestTutorialResult(() => {
				StartTutorial(m_currentTutorial);
			});
		} else {
			StartTutorial(m_currentTutorial);
		}
	}

	void tutorialStartFail (RequestErrorType error)
	{
		UIIndicator.Display (false);
		
		// Only a CheatUser error still starts the tutorial, after a local state 1 entry is
		// recorded so that playTutorial later resumes it; other errors only hide the indicator.
		if (RequestErrorType.CheatUser == error) {
			TutorialInfo info = new TutorialInfo ();
			info.tutorialId = (uint)m_tempRequestStartTutorial;
			info.state = 1;

			UserManager.Instance.TutorialInfos.Add (info);

			StartTutorial(m_tempRequestStartTutorial);
			m_tempRequestStartTutorial = TutorialType.kInvalid;
		}
	}

	public bool IsTutorial ()
	{
		// True only while the canvas exists and is active, so TutorialReset makes it false by
		// deactivating the canvas.
		return null != m_tutorialCanvas && m_tutorialCanvas.activeSelf;
	}

	void setCanvas ()
	{
		m_tutorialCanvas.GetComponent<Canvas> ().worldCamera = CommonDCUILogic.FindCameraForLayer (m_tutorialCanvas.layer);
	}

	public bool CanPlayTutorial (TutorialType type)
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a type never saved under its enum
		// name counts as playable, and any nonzero stored value blocks it.
		if (PlayerPrefs.GetInt (type.ToString ()) == 0) {
			return true;
		}

		return false;
	}

	public void CheckDungeonCompleteTutorial ()
	{
		if (TutorialType.kInvalid == m_currentTutorial) {
			return;
		}

		// The data key is the current id modulo 1100; for example, 1103 looks up data 3, and 3
		// also looks up 3.
		WelriMex.Logic.TutorialData data = LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict [(int)m_currentTutorial % 1100];
		// Returns early if the current tutorial is already in state 2, or as soon as the scan
		// reaches any entry with an id above 1100, so entries after that one are never checked.
		foreach (WelriMex.Logic.TutorialInfo info in UserManager.Instance.TutorialInfos) {
			if (info.tutorialId == (int)m_currentTutorial) {
				if (info.state == 2) {
					return;
				}
			}
			
			if(info.tutorialId > 1100) {
				return;
			}
		}

		// Only data with end value 1 is cleared from here.
		if(data.end == 1) {
			RequestTutorialResult();
		}
	}

	public TutorialType CheckUIOpenTutorial (UIType uiType)
	{
		TutorialType type = TutorialType.kInvalid;
		// Takes the first enum value, in Enum.GetValues order, whose data has start value 1 and
		// whose ui_index modulo 100 equals the UI type; for example, ui_index 205 maps to UI type
		// value 5.
		foreach (TutorialType aType in Enum.GetValues(typeof(TutorialType))) {
			if (TutorialType.kInvalid == aType) {
				continue;
			}
			
			WelriMex.Logic.TutorialData data = LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict [(int)aType];
			UIType _uiType = (UIType)(data.ui_index % 100);

			if (data.start == 1 && _uiType == uiType) {
				type = aType;
				break;
			}
		}

		// A match already in state 2 is suppressed; with no match, type stays kInvalid and is
		// returned as such.
		foreach (WelriMex.Logic.TutorialInfo info in UserManager.Instance.TutorialInfos) {
			if (info.tutorialId == (uint)type) {
				if (info.state == 2) {
					return TutorialType.kInvalid;
				}
			}
		}
		
		return type;
	}

	public TutorialType CheckMainTutorial ()
	{
		// With no recorded entries the result is always kStageStart.
		if (UserManager.Instance.TutorialInfos.Count == 0) {

			return TutorialType.kStageStart;
		}
		
		int type = (int)TutorialType.kInvalid;

		// Each state 2 entry whose id is at least the running candidate moves the candidate to id
		// + 1, and the first state 1 entry wins outright; for example, entries 5 and 6 in state 2
		// make the candidate 7, provided kInvalid's value is not above 5.
		foreach (WelriMex.Logic.TutorialInfo info in UserManager.Instance.TutorialInfos) {
			if (info.tutorialId >= type) {
				if (info.state == 2) {
					type = (int)(info.tutorialId + 1);
				}
			}

			if (info.state == 1) {
				type = (int)info.tutorialId;
				break;
			}
		}

		// A candidate that has data is returned only if its start value is 0 and the user's level
		// reaches player_level; otherwise the result is kInvalid.
		if (LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict.ContainsKey(type)) {
			TutorialData data = LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict[type];
			if(data.start == 0 && UserManager.Instance.Level >= data.player_level) {
				return (TutorialType)type;
			}
		} else {
			// When the candidate has no data, the result is the first dictionary entry, in
			// enumeration order, whose level requirement is met and which has no TutorialInfos
			// entry.
			foreach (KeyValuePair<int, TutorialData> aKeyValuePair in LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict) {
				if (UserManager.Instance.Level >= aKeyValuePair.Value.player_level) {
					TutorialInfo info = UserManager.Instance.TutorialInfos.Find((TutorialInfo x) => {
						return x.tutorialId == aKeyValuePair.Key;
					});

					if (null == info) {
						return (TutorialType)aKeyValuePair.Key;
					}
				}
			}
		}

		return TutorialType.kInvalid;
	}

	public void UIOpenTutorialEvent (UIType type)
	{
		TutorialType tutorialType = TutorialType.kInvalid;
		tutorialType = CheckUIOpenTutorial (type);
		if (TutorialType.kInvalid == tutorialType) {
			return;
		}
		
		// UI-triggered tutorials also go through DoTutorial, so the skip popup can appear here as
		// well.
		DoTutorial (tutorialType);
	}

	/// <summary>
	/// Marks the current tutorial as cleared after a successful clear request.
	/// </summary>
	void tutorialClearRequestSuccess ()
	{
		UIIndicator.Display (false);

		// Updates the existing entry in place or appends a new one, so no second entry is added
		// for the same id; m_currentTutorial is left unchanged.
		if (null != UserManager.Instance.TutorialInfos.Find (x => x.tutorialId == (uint)m_currentTutorial)) {
			UserManager.Instance.TutorialInfos.Find (x => x.tutorialId == (uint)m_currentTutorial).state = 2;
		} else {
			WelriMex.Logic.TutorialInfo info = new WelriMex.Logic.TutorialInfo();
			info.tutorialId = (uint)m_currentTutorial;
			info.state = 2;
			
			UserManager.Instance.TutorialInfos.Add(info);
		}
	}

	void tutorialClearRequestFailed (RequestErrorType error)
	{
		UIIndicator.Display (false);

		// A TutorialState error is handled like success, and the tutorial state is also reset; any
		// other error only hides the indicator.
		if (error == RequestErrorType.TutorialState) {
			if (null != UserManager.Instance.TutorialInfos.Find (x => x.tutorialId == (uint)m_currentTutorial)) {
				UserManager.Instance.TutorialInfos.Find (x => x.tutorialId == (uint)m_currentTutorial).state = 2;
			} else {
				WelriMex.Logic.TutorialInfo info = new WelriMex.Logic.TutorialInfo ();
				info.tutorialId = (uint)m_currentTutorial;
				info.state = 2;
			
				UserManager.Instance.TutorialInfos.Add (info);
			}

			m_currentTutorial = TutorialType.kInvalid;
			TutorialReset ();
		}
	}

	/// <summary>
	/// Gets the current tutorial.
	/// </summary>
	/// <returns>The current tutorial.</returns>
	public TutorialType GetCurrentTutorial ()
	{
		// Reads the type from the canvas rather than from m_currentTutorial, so after
		// TutorialReset, which only hides the canvas, this still returns whatever the canvas
		// reports.
		if (null != m_tutorialCanvas) {
			return m_tutorialCanvas.GetComponent<TutorialCanvas> ().GetTutorialType ();
		}
		
		return TutorialType.kInvalid;
	}

	/// <summary>
	/// Undoes StartTutorial: it clears the current tutorial, re-enables ESC and hides the canvas
	/// without destroying it, so the next StartTutorial reuses the same canvas.
	/// </summary>
	public void TutorialReset ()
	{
		m_currentTutorial = TutorialType.kInvalid;
		isPlayingTutorial = false;
		SystemManager.Instance.UseESCKey = true;
		
		if (null != m_tutorialCanvas) {
			m_tutorialCanvas.gameObject.SetActive (false);
		}
	}
}
