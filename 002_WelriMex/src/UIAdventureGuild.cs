using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The adventure hub, opened by UIManager.OpenAdventureGuild once the infinite, field raid and week data are
/// loaded: it leads to the infinite dungeon, the field raids, the day-of-week dungeons and the week dungeon
/// (easy level 1, hard level 2: the week's chapters of BattleWeekDataResult, played with the week deck 11,
/// whose cards the week's restrictions bar in the deck screen), and shows the energies they take.
/// </summary>
public class UIAdventureGuild : UIBase
{
    [SerializeField] private Text m_textInfiniteEnergy;
    [SerializeField] private Text m_textDayOfWeekEnergy;
    [SerializeField] private Text m_textWeekEnergy;
    [SerializeField] private Text m_textFieldRaidCount;

    private bool m_isWeekDeckOpened;

    public override void Initialize()
    {
        m_isInitialized = true;
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Shown again when a screen over it closes: after the week deck, the deck screen goes back to the normal
    /// decks.
    /// </summary>
    public override void Display(int type = 0)
    {
        base.Display(type);

        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        m_textInfiniteEnergy.text = userManager.BattleInfiniteEnergy.ToString();
        m_textDayOfWeekEnergy.text = userManager.UserProperty.dayOfWeekEnergy.ToString();
        m_textWeekEnergy.text = userManager.UserProperty.battleWeekEnergy.ToString();
        m_textFieldRaidCount.text = (null == userManager.BattleFieldRaidInfos ? 0 : userManager.BattleFieldRaidInfos.Count).ToString();

        if (m_isWeekDeckOpened)
        {
            m_isWeekDeckOpened = false;
            (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kMonsterCardDeck) as UIMonsterCardDeck).SetDisplayType((int)UIMonsterCardDeck.InventoryType.Adventure);
            UserMonsterCardBag.SetNormal();
        }
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kAdventureGuild;
    }

    public void OnClickCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        Close();
    }

    public void OnClickInfiniteDungeonButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UIManager>.Instance.OpenInfiniteDungeonView();
    }

    public void OnClickDayOfWeekDungeonButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UIManager>.Instance.OpenDayOfWeekView();
    }

    /// <summary>
    /// index: which of the loaded field raids.
    /// </summary>
    public void OnClickFieldRaidButton(int index)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        List<BattleFieldRaidInfo> raidInfos = TMonoSingleton<UserManager>.Instance.BattleFieldRaidInfos;
        if (null == raidInfos || index >= raidInfos.Count)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_nofieldraid"));
            return;
        }
        TMonoSingleton<UserManager>.Instance.CurrentBattleFieldInfo = raidInfos[index];
        TMonoSingleton<UIManager>.Instance.OpenFieldRaidView(raidInfos[index]);
    }

    /// <summary>
    /// The week deck in the deck screen, under the restrictions of the level's chapter.
    /// </summary>
    public void OnClickWeekDeckButton(int level)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        m_isWeekDeckOpened = true;
        UserMonsterCardBag.SaveUserDeckNumber((int)DecksType.kWeekDungeonDeck);
        (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kMonsterCardDeck) as UIMonsterCardDeck).SetDisplayType(level);
        TMonoSingleton<UIManager>.Instance.Open(UIType.kMonsterCardDeck);
    }

    /// <summary>
    /// Enters the week dungeon of the level (1 easy, 2 hard) with the week deck: it takes a week energy and
    /// a full week deck.
    /// </summary>
    public void OnClickWeekDungeonButton(int level)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        List<ClientMonsterCard> weekDeck = userManager.UserMonsterCardBag.GetDeckNumberCards((int)DecksType.kWeekDungeonDeck);
        string message = null;
        string text = string.Empty;
        if (userManager.UserProperty.battleWeekEnergy == 0)
        {
            message = "message_notenoughenergy";
        }
        else if (null == weekDeck || weekDeck.Contains(null))
        {
            message = "message_decksymbolempty";
            // The empty symbols' names joined with "/", such as "name1/name3", as the deck screen shows them.
            for (int j = 0; j < 4; j++)
            {
                if (null == weekDeck || null == weekDeck[j])
                {
                    text += (text.Length > 0 ? "/" : string.Empty) + TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString($"static_symbol{j + 1}");
                }
            }
        }

        if (null != message)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(message), text));
            return;
        }

        BattleWeekDataResult week = userManager.BattleWeekDataResult;
        UserMonsterCardBag.SaveUserDeckNumber((int)DecksType.kWeekDungeonDeck);
        TMonoSingleton<DungeonManager>.Instance.EnterWeekDungeon((uint)level, level == (int)UIMonsterCardDeck.InventoryType.BattleweekEasy ? week.easyChapter : week.hardChapter, 1);
    }
}
