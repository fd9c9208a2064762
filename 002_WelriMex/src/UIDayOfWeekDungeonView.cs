/*
 * SetView stores the open-today map that every later step reads. SetView hides the lock of each
 * open symbol, SetDefaultTab picks a tab from the map, and OnClickStageButton refuses stages of a
 * closed symbol. Symbols are numbered from 1, while lock objects and tabs are indexed from 0. An
 * allowed stage opens the friend picker, and the picker's join action enters the dungeon.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The day-of-week dungeons: four symbol dungeons, each open on some weekdays; a stage of the
/// chosen open symbol is entered with a friend helper.
/// </summary>
public class UIDayOfWeekDungeonView : UIBase
{
    [SerializeField] private Text m_textDayOfWeek;
    [SerializeField] private TabView m_tabView;
    [SerializeField] private List<GameObject> m_lockObjects = new List<GameObject>();

    private Dictionary<int, bool> m_openedSymbolDict = new Dictionary<int, bool>();
    private int m_currentSymbol = 1;

    public override void Initialize()
    {
        m_isInitialized = true;
        m_tabView.Initialize(true);
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kDayOfWeekDungeon;
    }

    /// <summary>
    /// openedSymbolDict: symbol 1..4 → open today.
    /// </summary>
    public void SetView(DayOfWeek day, Dictionary<int, bool> openedSymbolDict)
    {
        m_openedSymbolDict = openedSymbolDict;
        m_textDayOfWeek.text = day.ToString();
        for (int i = 0; i < m_lockObjects.Count; ++i)
        {
            bool open;
            // Lock i covers symbol i + 1; a symbol missing from the map counts as closed, so its
            // lock stays shown.
            m_lockObjects[i].SetActive(!(openedSymbolDict.TryGetValue(i + 1, out open) && open));
        }
    }

    /// <summary>
    /// Picks the first symbol that is open today (the first symbol when none is).
    /// </summary>
    public void SetDefaultTab()
    {
        int symbol = 1;
        // "First" follows the dictionary's enumeration order, not the symbol number.
        foreach (KeyValuePair<int, bool> pair in m_openedSymbolDict)
        {
            if (pair.Value)
            {
                symbol = pair.Key;
                break;
            }
        }
        OnClickSymbolTab(symbol);
    }

    public void OnClickSymbolTab(int symbol)
    {
        m_currentSymbol = symbol;
        // Symbol 3, for example, selects tab index 2.
        m_tabView.Tab(symbol - 1);
    }

    public void OnClickStageButton(int stage)
    {
        bool open;
        if (!(m_openedSymbolDict.TryGetValue(m_currentSymbol, out open) && open))
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_dayofweekdungeonclosed"));
            return;
        }

        // The symbol is copied so that the deferred entry uses the tab chosen at click time, even
        // if m_currentSymbol changes before the friend picker calls back.
        int symbol = m_currentSymbol;
        TMonoSingleton<UIManager>.Instance.OpenSelectFriendView(PlayType.kDayOfWeek, () => TMonoSingleton<DungeonManager>.Instance.EnterDayDungeon(symbol, stage));
    }

    public void OnClickCloseButton()
    {
        Close();
    }
}
