/*
 * Registers each scene's screen UIs, opens them by UIType, and keeps a history stack of opened UIs
 * that drives hiding, redisplay on close and back-button handling. Initialize must run before
 * InitializeCurrentSceneData, which finds "UI Root", gives its PopupCanvas to the popup manager
 * and builds the scene's UI list; DisposeOfCurrentSceneData tears that down on a scene change.
 * Open hides earlier screens unless the new one overlays them, pushes a history entry and displays
 * the UI, while closedEvent, hooked to UIBase.ClosedEvent, pops the newest entry and redisplays
 * what lies beneath. UIs not placed in the scene are instantiated from a prefab pack on first
 * request, and other members open specific views after loading server data, set up chat channels
 * and tint menu buttons by account level.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using PelbeLor.Library;
using System.Collections;
using WelriMex.Data;
using WelriMex.Logic;
using WelriMex.Network;

/// <summary>
/// 새로운 UIManager입니다.
/// 새로운 UIManager는 각 씬마다 제어하거나 불러들이는 UI의 싱글톤 객체를 모두 등록해 놓고 UIType을 인자로
/// 현재 씬 모든 UI의 Open과 Close를 제어합니다.
/// 그러므로 각 씬에는 반드시 UIManager프리팹을 가지고 있어야 합니다.
/// UIManager가 제어하는 UI들은 IUI의 Open와 Close 함수를 활용합니다.
/// </summary>
public class UIManager : TMonoSingleton<UIManager>
{
    //현재 씬에서 열려있는 UI를 기록하는 History입니다.
    //이 리스트에 등록된 UI들은 백버튼이나 하드웨어 백버튼 전처리를 담당합니다.
    //추가적으로 열림의 연속성을 제어하려면 이 리스트를 확인하시면 되요.
    private List<IUI> m_currentSceneScreenUIList;
    //현재 씬에서 Instantiate에 의해 할당받은 UI prefab들의 딕셔너리입니다.
    private Dictionary<UIType, GameObject> m_currentSceneScreenUIPrefabs;
    /// <summary>
    /// Stack of opened screens, oldest at index 0; entry 0 is the base screen that ClearHistories
    /// keeps.
    /// </summary>
    [SerializeField]
    private List<UIHistoryData> m_currentOpenedUIHistories;

    //팝업 UI를 제어하는 convenience controller입니다.
    //상용구 메시지 팝업, 기본 yes or no 팝업, yes or no with title, description 팝업을 관리합니다.
    private UIPopupManager m_popupController;
    /// <summary>
    /// Null until Initialize has run.
    /// </summary>
    public UIPopupManager PopupController { get { return m_popupController; } }

    //씬별 ScreenUI prefab집합을 기록하기 위함입니다.
    //실제 객체를 할당하는 건 instantiation하면 되지만 프리팹 리스트가 필요합니다.
    [SerializeField]
    private SceneScreenUIPrefabPack m_sceneScreenUIPrefabPack;

    //채팅을 위한 프로퍼티.
    private const string liveChatIdentifier = "LIVE";
    private const string noticeChatIdentifier = "Notice";
    /// <summary>
    /// Index 0 is the live channel; index 1 is switched between channel names in initializeChat.
    /// </summary>
    public List<string> ChatChanelHierarchy;

    /// <summary>
    /// Ends up holding the random channel number picked in initializeChat.
    /// </summary>
    public int CurrentChatChanelIndex { set; get; }

    public FirebaseChatting<ChatEntity> FireBaseChatting = new FirebaseChatting<ChatEntity>();

    //중복 호출 방지를 위함입니다.
    private bool m_isClearing = false;

    //버튼 비활성화시 텍스쳐를 그레이톤으로 변경.
    [SerializeField]
    private Material m_grayscaleMaterial;

    /// <summary>
    /// Set to true only after the week dungeon deck has been emptied during the adventure guild
    /// load.
    /// </summary>
    public bool isResetWeekDeck = false;

    #region UIManager의 initialize로직
    //초기화
    public override void Initialize()
    {
        // The lists must exist before anything opens a UI or a closed event arrives.
        initializeCurrentSceneScreenUIListAndCurrentOpenedUIHistories();
        //UI 종료 이벤트 할당.
        addUIClosedEvent();
        // The prefab dictionary GetUI falls back on is built here.
        loadScreenUIPackPrefab();
        //팝업 콘트롤러를 초기화합니다.
        initializePopupController();

        CurrentChatChanelIndex = 0;
        // Runs after the index is set to 0 and overwrites it with a random channel number.
        initializeChat();
    }
    private void initializeChat()
    {

        // Starts as ["LIVE", "Notice"] for the first registration.
        ChatChanelHierarchy = new List<string>() { liveChatIdentifier, noticeChatIdentifier };
        PelbeLor.Library.TMonoSingleton<UIManager>.Instance.FireBaseChatting.registerListening(ChatChanelHierarchy);

        // The result is used in the channel name below, e.g. 7 gives "chanel7".
        CurrentChatChanelIndex = RandomUtility.GenerateRange(1, 11);
        // The same list is reused: only the second entry changes before each later
        // registerListening call.
        ChatChanelHierarchy[1] = "gacha";
        PelbeLor.Library.TMonoSingleton<UIManager>.Instance.FireBaseChatting.registerListening(ChatChanelHierarchy);

        // Third registration, with the second entry set to the numbered channel.
        ChatChanelHierarchy[1] = string.Format("chanel{0}", CurrentChatChanelIndex);
        PelbeLor.Library.TMonoSingleton<UIManager>.Instance.FireBaseChatting.registerListening(ChatChanelHierarchy);
    }


    #region Delegate관련? 로직
    //백버튼 이벤트를 추가합니다.
    public void InitializeDelegate()
    {
        //백버튼 Callback 할당.
        addOnBackPressedCallbackEvent();
    }
    #endregion

    //현재 씬 UI의 참조 리스트를 생성합니다.
    private void initializeCurrentSceneScreenUIListAndCurrentOpenedUIHistories()
    {
        // Both collections are replaced, so any entries from before Initialize are dropped.
        m_currentSceneScreenUIList = new List<IUI>();
        m_currentOpenedUIHistories = new List<UIHistoryData>();
    }
    //씬별 ScreenUI prefab 집합을 로딩합니다.
    private void loadScreenUIPackPrefab()
    {
        // Must run before GetUI needs SceneUIPrefabDict.
        m_sceneScreenUIPrefabPack.Initialize();
    }
    #region 이벤트 관련 영역
    //closed 이벤트를 할당합니다.
    private void addUIClosedEvent()
    {
        // Static event, so every UIBase close reaches closedEvent no matter which UI raised it.
        UIBase.ClosedEvent += closedEvent;
    }
    //백버튼 이벤트를 할당합니다.
    private void addOnBackPressedCallbackEvent()
    {
        // Only subscribed via InitializeDelegate, not Initialize, so back presses are ignored
        // until that call.
        SystemManager.Instance.OnBackPressedCallback += this.OnBackPressed;
    }
    #endregion

    //팝업 콘트롤러를 초기화합니다.
    private void initializePopupController()
    {
        // Created, given its popup list and hooked to popup destruction before a scene hands it
        // its canvas.
        m_popupController = new UIPopupManager();
        m_popupController.InitializePopupList();
        m_popupController.AddPopupDestroyedEvent();
    }
    #endregion

    #region UIManager의 Destroy로직
    //플랫폼 및 인터랙션에 대한 이벤트 할당 해제. 
    public override void Destroy()
    {
        //UI 종료 이벤트 해제.
        removeUIClosedEvent();
        //백버튼 해제.
        removeOnBackPressedCallbackEvent();

        //팝업 콘트롤러 파기.
        m_popupController.RemovePopupDestroyedEvent();
    }

    #region 이벤트 관련 영역
    //closed 이벤트를 해제합니다.
    private void removeUIClosedEvent()
    {
        // Removing a handler that was never added does nothing, so Destroy is harmless even if
        // InitializeDelegate never ran.
        UIBase.ClosedEvent -= closedEvent;
    }
    //백버튼 이벤트를 해제합니다.
    private void removeOnBackPressedCallbackEvent()
    {
        SystemManager.Instance.OnBackPressedCallback -= this.OnBackPressed;
    }
    #endregion
    #endregion

    #region UIManager의 씬별 로드/언로드별 로직
    /// <summary>
    /// Raised with the UIType each time a screen is shown, from Open and from redisplay after a
    /// close.
    /// </summary>
    public static event Action<UIType> UIDisplayedEvent;
    public static event Action materialRefresh;

    /// <summary>
    /// Invokes every subscriber of materialRefresh; no-op when none are attached.
    /// </summary>
    public void MaterialRefresh()
    {
        if (null != materialRefresh)
        {
            materialRefresh();
        }
    }

    //씬이 로드되면 현재 씬 정보를 세팅합니다.
    public void InitializeCurrentSceneData()
    {
        // Throws if the scene has no GameObject named "UI Root", since transform is read on the
        // Find result.
        Transform currentSceneUIRootTransform = getCurrentSceneUIRootTransform();
        // The popup canvas must be a direct child named "PopupCanvas" of the UI root.
        setCurrentScenePopupCanvasToPopupController(currentSceneUIRootTransform.FindChild("PopupCanvas"));

        //씬에 할당된 UI 리스트를 Dictionary로 전환합니다.
        //그리고 씬의 state enum을 key로 삼습니다. 
        SceneType currentState = SceneManager.Instance.CurrentScene;
        // Dictionary indexer, so a scene missing from SceneDataDict throws KeyNotFoundException.
        SceneData currentSceneData = LogicDataManager.Instance.SceneDataStorage.SceneDataDict[currentState];
        // The list is filled before the Initialize pass below, which walks it.
        setCurrentSceneScreenUIList(currentSceneData, currentSceneUIRootTransform);

        //씬에 할당된 UI들 Initialize를 호출합니다.
        initializeSceneScreenUIs();
    }

    //현재 씬의 UI Root를 찾습니다.
    private Transform getCurrentSceneUIRootTransform()
    {
        return GameObject.Find("UI Root").transform;
    }
    
    //팝업 캔버스를 겟한 후 현재 팝업 UI 캔버스로 지정합니다.
    private void setCurrentScenePopupCanvasToPopupController(Transform popupCanvas)
    {
        m_popupController.SetPopupUIRoot(popupCanvas);
    }

    //씬 데이터의 UI 목록으로 현재 씬의 UI 참조 리스트를 생성합니다.
    private void setCurrentSceneScreenUIList(SceneData currentSceneData, Transform UIRootTransform)
    {
        // Allocated fresh for each scene; the shown code never adds to it.
        m_currentSceneScreenUIPrefabs = new Dictionary<UIType, GameObject>();
        // Each entry maps a UIType to a path under the UI root whose last segment is also the
        // component name.
        foreach (KeyValuePair<UIType, string> item in currentSceneData.uiList)
        {
            var splited = item.Value.Split('/');
            // E.g. "Canvas/ShopView" gives the child path "Canvas/ShopView" and component name
            // "ShopView".
            var script = splited[splited.Length - 1];

            Transform uiTransform = UIRootTransform.FindChild(item.Value);
            //null 체크
            if (null != uiTransform)
            {
                // Null is added when the component is missing or is not an IUI; the Initialize and
                // Dispose loops skip such entries.
                m_currentSceneScreenUIList.Add(uiTransform.GetComponent(script) as IUI);
            }
        }
    }

    /// <summary>
    /// Calls Initialize on the scene-placed UIs; prefab UIs created later by GetUI are initialized
    /// there instead.
    /// </summary>
    private void initializeSceneScreenUIs()
    {
        int count = m_currentSceneScreenUIList.Count;
        for (int i = 0; i < count; i++)
        {
            if (m_currentSceneScreenUIList[i] != null)
            {
                m_currentSceneScreenUIList[i].Initialize();
            }
        }
    }
    /// <summary>
    /// Disposes every registered UI and empties the list and history so the next scene starts
    /// clean.
    /// </summary>
    public void DisposeOfCurrentSceneData()
    {
        disposeOfSceneScreenUIs();
        // Clearing after Dispose means GetUI will find nothing until the next scene registers its
        // UIs.
        clearCurrentSceneScreenUIListAndCurrentOpenedUIHistories();
    }
    private void disposeOfSceneScreenUIs()
    {
        int count = m_currentSceneScreenUIList.Count;
        for (int i = 0; i < count; i++)
        {
            if (m_currentSceneScreenUIList[i] != null)
            {
                m_currentSceneScreenUIList[i].Dispose();
            }
        }
    }
    private void clearCurrentSceneScreenUIListAndCurrentOpenedUIHistories()
    {
        m_currentSceneScreenUIList.Clear();
        m_currentOpenedUIHistories.Clear();
    }
    #endregion

    #region 씬별 UI Add 관련 로직; Instantiates new UIs & Manage UI open-histories
    //type을 받아 ui를 열 수 있게끔 추상화된 매소드입니다.
    //UI는 실제 GameObject를 인스턴스화화여 할당받고 현재 씬의 canvas에 종속됩니다.
    public IUI Open(UIType type, int uiScreenType = 0, bool overBeforeUI = false)
    {
        // Instantiates the UI from the prefab pack if it is not yet registered.
        IUI ui = GetUI(type);
        ui.Open();

        // An overlay (overBeforeUI true) leaves the screens under it visible.
        if (!overBeforeUI)
        {
            if (m_currentOpenedUIHistories.Count > 0)
            {
                // Runs before the new entry is pushed, so the UI being opened is not hidden.
                hideRecentScrrenUI();
            }
        }

        // uiScreenType is kept so the same screen variant can be redisplayed when the UI above it
        // closes.
        addCurrentOpenedUIHistories(new UIHistoryData(ui, uiScreenType, overBeforeUI));
        // Display comes after the push so GetCurrentUI already returns this UI during Display.
        ui.Display(uiScreenType);

        sendUIDisplayedEvent(type);
       
        return ui;
    }

    //최근 열린 스크린 UI를 숨깁니다.
    private void hideRecentScrrenUI()
    {
        //백 버튼 전처리에 문제가 생기진 않게 조심해야 해
        for (int i = m_currentOpenedUIHistories.Count - 1; i >= 0; i--)
        {
            // Hides from the newest entry down, continuing past overlays until it has hidden one
            // non-overlay entry or entry 0. E.g. [A, B, C(over), D(over)]: D, C and B are hidden,
            // then B stops the loop; A was already hidden when B opened.
            UIHistoryData data = m_currentOpenedUIHistories[i];
            data.ui.Hide();
            if (!data.overBeforeUI || i == 0)
            {
                break;
            }
        }
    }

    //Increase the history
    private void addCurrentOpenedUIHistories(UIHistoryData historyData)
    {
        // Pushed on top; closedEvent pops from the same end.
        m_currentOpenedUIHistories.Add(historyData);
    }
    private void sendUIDisplayedEvent(UIType type)
    {
        // Null check because no handler may be attached to the static event.
        if(null != UIDisplayedEvent)
        {
            UIDisplayedEvent(type);
        }
    }
    #endregion

    #region History 컨트롤 로직; Control of Opened UI Histories
    //항상 0번 이력은 남는다.
    public void ClearHistories(Action clearDone)
    {
        // Guards against a second call while the coroutine from the first is still waiting.
        if(!m_isClearing)
        {
            m_isClearing = true;
            // Closes from the top down to index 1; if each Close pops the top entry through
            // closedEvent, the remaining indices stay valid.
            for (int i = m_currentOpenedUIHistories.Count - 1; i > 0; i--)
            {
                m_currentOpenedUIHistories[i].ui.Close();
            }

            // Started by name so it can be looked up as a named coroutine; the argument is passed
            // as the single parameter.
            StartCoroutine("waitForHistoriesCleared", clearDone);
        }

    }
    private IEnumerator waitForHistoriesCleared(Action clearDone)
    {
        // Waits for closedEvent to pop entries until only the base entry remains.
        while(m_currentOpenedUIHistories.Count > 1)
        {
            yield return null;
        }

        if(null != clearDone)
        {
            clearDone();
        }

        // Reset last, so closedEvent keeps skipping redisplay until clearDone has run.
        m_isClearing = false;
    }

    //가챠의 경우 현재 ui타입을 가챠 이펙트로 바꿔야 해.
    //다시 원래 값으로 바꾸는 것은 이력에서 꺼낸 다음에 수정하면 돼. 당연 이력의 마지막 요소를 수정하는 거야.
    public void ChangeCurrentUIScreenType(int type)
    {
        // Changes the screen type of the newest entry only; a later redisplay of that entry uses
        // this value. E.g. set 2 while the gacha effect plays, then set back afterwards.
        if (m_currentOpenedUIHistories.Count > 0)
        {
            m_currentOpenedUIHistories[m_currentOpenedUIHistories.Count - 1].SetUITypeIndex(type);
        }
    }
    /// <summary>
    /// Returns the newest history entry's UI, or null when nothing is open.
    /// </summary>
    public IUI GetCurrentUI()
    {
        if (m_currentOpenedUIHistories.Count > 0)
        {
            return m_currentOpenedUIHistories[m_currentOpenedUIHistories.Count - 1].ui;
        }
        return null;
    }
    public int GetCurrentUIScreenType()
    {
        if (m_currentOpenedUIHistories.Count > 0)
        {
            return m_currentOpenedUIHistories[m_currentOpenedUIHistories.Count - 1].uiTypeIndex;
        }
        // 0 on an empty history, the same as Open's default screen type.
        return 0;
    }

    //clsoed 이밴트 콜백에서 안전하게 디포지트 해줘야 해 - closedEvent 참조.
    public void Close(UIType type)
    {
        // Goes through GetUI, so closing a type not yet registered instantiates it first.
        IUI ui = GetUI(type);
        // History is not touched here; closedEvent removes the entry once the UI raises the closed
        // event.
        ui.Close();//close에서 clsoed 이밴트 디리게 할 거임
    }

    //UI가 닫혔을 때 이력에서 해당 UI 타입 인덱스를 뽑고 
    //그것의 이전 요소를 다시 참조 리스트에서 꺼냅니다.
    private void closedEvent()
    {
        // Always pops the newest entry without checking which UI closed, so it relies on UIs
        // closing in last-opened-first order. During ClearHistories nothing is redisplayed, since
        // the remaining screens are left as they are.
        if(m_currentOpenedUIHistories.Count > 0)
        {
            //이력에서 Pop
            removeHistoryAt(m_currentOpenedUIHistories.Count - 1);

            //clear hierarchy중에는 되돌릴 이력이 없다.
            if(!m_isClearing && m_currentOpenedUIHistories.Count > 0)
            {
                //직전 이력의 UI를 다시 표시
                autoDisplayOpenedBeforeUI(m_currentOpenedUIHistories.Count - 1);
            }
        }
    }

    //이력에서 특정 인덱스의 요소 제거
    private void removeHistoryAt(int index)
    {
        // Only called with the last index, making it a stack pop.
        m_currentOpenedUIHistories.RemoveAt(index);
    }

    //UI 닫기 시 overBeforeUI 속성을 이용하여 열린 이력을 순회하며 재열림 여부를 결정해요.
    //즉, overBeforeUI가 true인 UI가 있을 경우 그곳부터 1까지 보이도록 해요.
    private void autoDisplayOpenedBeforeUI(int index)
    {
        // Redisplays this entry after first redisplaying the entries under it for as long as they
        // are overlays.
        UIHistoryData data = m_currentOpenedUIHistories[index];

        // Recursion stops at index 1, so entry 0 is redisplayed here only when it is itself the
        // top. E.g. [A, B, C(over)] with index 2: B is shown, then C.
        if(data.overBeforeUI && index > 1)
        {
            autoDisplayOpenedBeforeUI(index - 1);
        }

        // The stored screen type is reused, including any change from ChangeCurrentUIScreenType.
        data.ui.Display(data.uiTypeIndex);
        // Raised for each entry redisplayed, lowest first.
        sendUIDisplayedEvent(data.ui.GetUIType());
    }
    #endregion

    #region union, get, create UI data methods
    //UI Control의 get UI의 경우엔 프리팹을 활용하도록 개선.
    public IUI GetUI(UIType type)
    {
        // Linear search over the registered UIs by type; returns the first match or null.
        IUI ui = m_currentSceneScreenUIList.Find(delegate(IUI item)
                         {
                             return item.GetUIType() == type;
                         }
                        );

        if(ui != null)
        {
            return ui;
        }
        else
        {
            // Created UIs go under the "Canvas" child of the UI root, not under the popup canvas.
            Transform parent = getCurrentSceneUIRootTransform().FindChild("Canvas");
            // Throws KeyNotFoundException if the prefab pack has no entry for this type.
            ui = InstantiationHelper.Instantiate<IUI>(m_sceneScreenUIPrefabPack.SceneUIPrefabDict[type], parent, false);
            // Initialize runs once here, matching what initializeSceneScreenUIs does for
            // scene-placed UIs.
            ui.Initialize();
            // Registered so later GetUI calls return this same instance.
            m_currentSceneScreenUIList.Add(ui);
            return ui;
        }
    }
    //열려 있는 모든 UI를 닫습니다.
    public void CloseAll()
    {
        // Picks by IsActive rather than history, so screens opened without Open are closed too.
        List<IUI> activeUIs = m_currentSceneScreenUIList.FindAll(delegate (IUI x)
        {
            return x.IsActive();
        }
        );
        foreach (var item in activeUIs)
        {
            // Each Close may raise the closed event, and with it pop an entry from the history.
            item.Close();
        }
    }
    #endregion

    #region 하드웨어 및 OS 플랫폼 백버튼 대처 로직; System hardware back button event implementations
    /// <summary>
    /// A popup is handled first; only when none was closed do the screens get the press.
    /// </summary>
    public void OnBackPressed()
    {
        //팝업 처리.
        if (m_popupController.CheckShoudCloseAPopupAndClose())
        {
            return;
        }

        //UI별 백버튼 콜백 구현.
        for (int i = m_currentOpenedUIHistories.Count - 1; i >= 0 ; i--)
        {
            // Walks newest to oldest and stops at the first UI that reports it handled the press.
            if(m_currentOpenedUIHistories[i].ui.OnBackPressed())
            {
                return;
            }
        }
    }
    #endregion
    #region Active Player menu
    public void ActiveMenu()
    {
        // Content lists come from the AccountData row keyed by the user's current level; a missing
        // level throws.
        AccountData data = LogicDataManager.Instance.AccountDataStorage.AccountDataDict[UserManager.Instance.Level];
        // Objects are found by name with GameObject.Find, so inactive or missing ones are skipped.
        for (int i = 0; i < data.open_contents.Length; i++)
        {
            GameObject go = GameObject.Find(data.open_contents[i]);
            if (go != null)
            {
                Image image = go.GetComponent<Image>();
                // A null material makes the Image use its default material, removing the grayscale
                // look.
                image.material = null;

                int childrenCount = go.transform.childCount;
                if (childrenCount != 0)
                {
                    // Only direct children are changed, not deeper descendants.
                    for (int y = 0; y < childrenCount; y++)
                    {
                        Transform tran = go.transform.GetChild(y);
                        Image childimage = tran.gameObject.GetComponent<Image>();
                        if (childimage != null)
                        {
                            childimage.material = null;
                        }
                    }
                }
            }

        }

        // Runs after the open pass, so an object named in both lists ends up gray.
        for (int i = 0; i < data.lock_contents.Length; i++)
        {
            GameObject go = GameObject.Find(data.lock_contents[i]);
            if (go != null)
            {
                int childrenCount = go.transform.childCount;
                if (childrenCount != 0)
                {
                    for (int y = 0; y < childrenCount; y++)
                    {
                        Transform tran = go.transform.GetChild(y);
                        Image childimage = tran.gameObject.GetComponent<Image>();
                        if (childimage != null)
                        {
                            // Locked content's child Images use the shared grayscale material.
                            childimage.material = m_grayscaleMaterial;
                        }
                    }
                }

                Image image = go.GetComponent<Image>();
                image.material = m_grayscaleMaterial;
            }
        }
    }
    #endregion
    #region open methods
    public void OpenSelectFriendView(WelriMex.Logic.PlayType playType, Action joinDungeonButtonClicked)
    {
        // Opens the friend card view once the helper request calls back, whatever error string it
        // passes.
        DungeonManager.Instance.RequestDungeonHelper(false, playType, delegate (string error)
        {
            var uiSelectFriend = Open(UIType.kSelectFriendCard) as UIFriendCardView;
            uiSelectFriend.ResetFriendCard();
            uiSelectFriend.SetCurrentPlayType(playType);
            uiSelectFriend.SetJoinDungeonButtonClickedEvent(joinDungeonButtonClicked);
        });
    }
    public UIOtherMonsterCardInformationView OpenOtherMonsterCardInformationView(ClientMonsterCard monsterCard)
    {
        // Fetched first so the card is set before Open displays it; Open's GetUI returns the same
        // instance.
        UIOtherMonsterCardInformationView ui = GetUI(UIType.kOtherMonsterCardInformation) as UIOtherMonsterCardInformationView;
        ui.SetMonsterCard(monsterCard);
        Open(UIType.kOtherMonsterCardInformation);

        return ui;
    }
    #endregion
    #region open methods - 아웃게임 이벤트 및 던전 오픈 로직
    public void OpenAdventureGuild(Action taskDone)
    {
        // The guild view opens only after the coroutine has loaded all of its data.
        StartCoroutine(initailizeAdventureGuildView(delegate ()
       {
           Open(UIType.kAdventureGuild);
           if (null != taskDone)
           {
               taskDone();
           }
       }));
    }
    private IEnumerator initailizeAdventureGuildView(Action taskDone)
    {
        // The indicator stays on until every flag below is true.
        UIIndicator.Display(true);

        //무한던전 랭킹 리스트 로딩.
        bool battleInfiniteInfoReceived = false;
        bool battleFieldRaidInfoReceived = false;
        bool battleWeekInfoReceived = false;

        // Set only after the week-deck check finishes, including the deck reset when one is
        // needed.
        bool isResetWeek = false;

        if (!battleInfiniteInfoReceived)
        {
            // The three requests run one after another, each started in the previous callback; the
            // success values are not checked.
            RequestBattleInfiniteData(delegate (bool succeed)
            {
                battleInfiniteInfoReceived = true;

                RequestBattleFieldRaidData(delegate (bool succeed2)
                {
                    battleFieldRaidInfoReceived = true;


                    RequestBattleWeekData(delegate (bool succeed3)
                    {
                        battleWeekInfoReceived = true;
                        // Start of the current weekly battle, taken from the week data just
                        // received.
                        DateTime time = TimeUtility.GetTimeFromTimestamp(UserManager.Instance.BattleWeekDataResult.startDate);

                        // Runs the reset only when GetDeckNumberNullCheck(11) is false.
                        if (!UserManager.Instance.UserMonsterCardBag.GetDeckNumberNullCheck(11))
                        {
                            // The reset applies when the stored deck timestamp is earlier than the
                            // week start.
                            if (UserMonsterCardBag.GetWeekDungeonDeckTimeStamp() < time)
                            {
                                // Current time is UTC shifted by time_offset hours; e.g. offset 9
                                // compares UTC+9 with the week start.
                                if (DateTime.UtcNow.AddHours(LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset) > time)
                                {
                                    StartCoroutine(unequipWeekDeck(delegate ()
                                    {
                                        isResetWeekDeck = true;
                                        isResetWeek = true;
                                    }));
                                    // Returns before isResetWeek is set, so the wait loop
                                    // continues until the unequip callback sets it.
                                    return;
                                }
                            }
                        }
                        isResetWeek = true;
                    }
                    );
                }
                );
            }
            );
        }

        // Polls once per frame until all three loads and the week check are done.
        while (!battleInfiniteInfoReceived || !battleFieldRaidInfoReceived || !battleWeekInfoReceived || !isResetWeek)
        {
            yield return null;
        }

        UIIndicator.Display(false);

        if (null != taskDone)
        {
            taskDone();
        }
    }
    private void RequestBattleInfiniteData(Action<bool> taskDone)
    {
        UserManager.Instance.RequestBattleInfiniteData(delegate (string error)
        {
            // Success is reported as an empty or null error string.
            taskDone(string.IsNullOrEmpty(error));
        });
    }
    private void RequestBattleFieldRaidData(Action<bool> taskDone)
    {
        UserManager.Instance.RequestBattleFieldRaidData(delegate (string error)
        {
            // The true argument is passed through to the UserManager request.
            taskDone(string.IsNullOrEmpty(error));
        }, true);
    }
    private void RequestBattleWeekData(Action<bool> taskDone)
    {
        UserManager.Instance.RequestBattleWeekData(delegate (string error)
        {
            taskDone(string.IsNullOrEmpty(error));
        }, true);
    }

    /// <summary>
    /// Empties slots 1 to 4 of the week dungeon deck one request at a time, each sent from the
    /// previous reply.
    /// </summary>
    private IEnumerator unequipWeekDeck(Action taskDone)
    {
        UIIndicator.Display(true);
        //이렇게 하면 연속적으로 하나씩 하는 것이 확실해지겠지

        bool isUn1 = false;
        bool isUn2 = false;
        bool isUn3 = false;
        bool isUn4 = false;
        if (!isUn1)
        {
            unequiprequst(1, delegate (bool succed)
            {
                isUn1 = true;
                unequiprequst(2, delegate (bool succed2)
                {
                    isUn2 = true;
                    unequiprequst(3, delegate (bool succed3)
                    {
                        isUn3 = true;
                        unequiprequst(4, delegate (bool succed4)
                        {
                            // Each flag is set whether or not its request succeeded, so the loop
                            // always ends once all four replies arrive.
                            isUn4 = true;
                        });
                    });
                });
            });
        }

        while (!isUn1 || !isUn2 || !isUn3 || !isUn4)
        {

            yield return null;
        }
        UIIndicator.Display(false);

        if (null != taskDone)
        {
            taskDone();
        }
    }

    private void unequiprequst(int pos, Action<bool> taskDone)
    {
        var request = new MonsterCardEquipRequest();
        // cardId 0 in a slot request removes the card at that position.
        request.deckId = (uint)DecksType.kWeekDungeonDeck;
        request.cardId = 0;
        request.pos = (uint)pos;
        NetworkManager.Instance.RequestMessage(request, delegate ()
        {
            GoogleAnalyticsLS.LogEvent("Action", "Monster", "ActionMonsterDeckChange");
            // Local deck data is updated only on success; on error the slot keeps its card
            // locally.
            UserManager.Instance.UserMonsterCardBag.UpdateDeck((int)DecksType.kWeekDungeonDeck, pos, 0);

            taskDone(true);
        }, delegate (RequestErrorType error)
        {
            // Failure is only reported; the chain in unequipWeekDeck continues either way.
            taskDone(false);
        }
        );
    }


    public void OpenInfiniteDungeonView(bool refresh = false)
    {
        UIIndicator.Display(true);

        // With refresh, the infinite-dungeon data is reloaded before the ranker data is requested.
        if (refresh)
        {
            UserManager.Instance.RequestBattleInfiniteData(delegate (string error)
            {
                var ui = GetUI(UIType.kInfiniteDungeon) as UIInfiniteDungeonView;
                // The view opens and the indicator hides only after the default ranker data
                // arrives.
                ui.RequestDefaultRankerData(delegate ()
                {
                    Open(UIType.kInfiniteDungeon);
                    UIIndicator.Display(false);
                }
                                           );
            }
            );
        }
        else
        {
            var ui = GetUI(UIType.kInfiniteDungeon) as UIInfiniteDungeonView;
            ui.RequestDefaultRankerData(delegate ()
            {
                Open(UIType.kInfiniteDungeon);
                UIIndicator.Display(false);
            }
            );
        }
    }
    public UIFieldRaidView OpenFieldRaidView(BattleFieldRaidInfo info)
    {
        UIFieldRaidView ui = GetUI(UIType.kFieldRaid) as UIFieldRaidView;

        // Indexer lookup by raidId; an unknown raid throws.
        BattleFieldRaidData data
            = LogicDataManager.Instance.BattleFieldRaidDataStorage.BattleFieldRaidDataDict[(int)info.raidId];
        int fieldRaidlayTypeIndex = (int)PlayType.kFieldRaid;

        List<DungeonClearInfo> clearInfos = DungeonManager.Instance.DungeonClearInfos.FindAll(
            (DungeonClearInfo clearInfo) =>
            {
                return clearInfo.playType == fieldRaidlayTypeIndex && clearInfo.index == info.scheduleId;
            });

        // The clear flag is passed on as 1 or 0.
        int isClear = info.isClear ? 1 : 0;

        // Data is set before Open so the first Display already has it.
        ui.SetFieldRaidData(info, data, isClear);
        Open(UIType.kFieldRaid);
        // Boss UIs are drawn after Open, once the view is active.
        ui.DrawBossMonsterUIs();

        return ui;
    }
    public UIDayOfWeekDungeonView OpenDayOfWeekView()
    {
        // Day is taken in UTC plus time_offset hours; e.g. Monday 23:00 UTC with offset 9 gives
        // Tuesday.
        var day = DateTime.UtcNow.AddHours(LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset).DayOfWeek;
        var openedSymbolDict = DungeonManager.Instance.GetOpenedSymbolDict(day);

        UIDayOfWeekDungeonView ui = GetUI(UIType.kDayOfWeekDungeon) as UIDayOfWeekDungeonView;
        // The view gets the day and its open symbols before Open displays it.
        ui.SetView(day, openedSymbolDict);
        ui.SetDefaultTab();
        Open(UIType.kDayOfWeekDungeon);
        return ui;
    }
    #endregion

    /// <summary>
    /// One history stack entry: the UI, its screen type and whether it overlays the screens under
    /// it.
    /// </summary>
    [Serializable]
    private class UIHistoryData
    {
        public IUI ui;
        /// <summary>
        /// Screen type passed to Display on open and on redisplay.
        /// </summary>
        public int uiTypeIndex;
        public bool overBeforeUI; //이 UI가 열릴 시 이전 UI들이 보일지 결정해요
        //디버그용 타입 저장소.
        public UIType currentTypeForDebugging;
        public UIHistoryData(IUI ui, int uiTypeIndex, bool overBeforeUI)
        {
            this.ui = ui;
            this.uiTypeIndex = uiTypeIndex;
            this.overBeforeUI = overBeforeUI;
            // Type captured at push time; the shown code never reads it.
            currentTypeForDebugging = ui.GetUIType();
        }

        //가챠 처리
        public void SetUITypeIndex(int index)
        {
            // Used by ChangeCurrentUIScreenType to switch the screen variant while the entry stays
            // in the history.
            uiTypeIndex = index;
        }
    }
}
