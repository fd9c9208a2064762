/*
 * Builds the infinite dungeon ranking screen. Display fills the energy count and hides the deck
 * and reward viewers but fetches nothing. RequestDefaultRankerData has to be called for the
 * ranking, and it ends in drawRankers, which turns each known ranker into an
 * InfiniteBattleDungeonRankingData row keyed by rank. Those rows back both the pooled rank cells
 * and the deck viewer that onSelectRanker opens. Start checks energy or a VIP entry and opens
 * helper selection before the dungeon is entered.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The infinite dungeon: a cell per top ranker (rank, profile card, nickname, cleared stage) and the
/// player's rank; a ranker's cell shows that player's deck, the reward button the rank rewards; start
/// enters it with a helper.
/// </summary>
public class UIInfiniteDungeonView : UIBase
{
    /// <summary>
    /// Ranks are requested from 1 up to this stop value, and drawRankers keeps only ranks below it,
    /// so at most ranks 1 to 50 are drawn.
    /// </summary>
    private const int defaultRankerStart = 1;
    private const int defaultRankerStop = 51;
    /// <summary>
    /// The contents_rank entry of the infinite dungeon's rank rewards.
    /// </summary>
    private const int m_kRankingContentsTypeId = 1;

    [SerializeField] private Text m_textMyRanking;
    [SerializeField] private Text m_textEnergy;
    [SerializeField] private GameObject m_objectRankCellPrefab;
    [SerializeField] private Transform m_transformRankCellParent;
    [SerializeField] private UIInfiniteDungeonRankDeckViewer m_deckViewer;
    [SerializeField] private UIInfiniteDungeonRewardInformationViewer m_rewardInformationViewer;

    /// <summary>
    /// Cells are pooled: they are created on demand and hidden, never destroyed, when fewer rankers
    /// are drawn.
    /// </summary>
    private readonly List<UIInfiniteDungeonRankCell> m_rankCells = new List<UIInfiniteDungeonRankCell>();
    /// <summary>
    /// Maps each rank to its row; rebuilt by every drawRankers call and read by onSelectRanker when
    /// a cell is tapped.
    /// </summary>
    private readonly Dictionary<long, InfiniteBattleDungeonRankingData> m_rankingDataDict = new Dictionary<long, InfiniteBattleDungeonRankingData>();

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

    public override void Display(int type = 0)
    {
        base.Display(type);
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        // Without infinite battle info the energy text is left empty instead of showing a count.
        m_textEnergy.text = null == userManager.BattleInfiniteInfo ? string.Empty : userManager.BattleInfiniteEnergy.ToString();
        m_deckViewer.Display(false);
        m_rewardInformationViewer.Display(false);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kInfiniteDungeon;
    }

    /// <summary>
    /// Fetches ranks 1 to 50 (when not cached) and the rankers' player data not yet known, draws a cell
    /// per ranker and the player's rank, then calls taskDone, also when a request failed.
    /// </summary>
    public void RequestDefaultRankerData(Action taskDone)
    {
        // This callback runs whether or not an error came back; the ranking held in RankingDict is
        // used either way.
        TMonoSingleton<RankingManager>.Instance.RequestBattleInfiniteRanking(defaultRankerStart, defaultRankerStop, (string error) =>
        {
            SocialManager socialManager = TMonoSingleton<SocialManager>.Instance;
            List<ulong> unknownUids = new List<ulong>();
            // Collects the uids whose player info the social manager does not have yet, so only
            // those are requested.
            foreach (RankingInfo info in TMonoSingleton<RankingManager>.Instance.RankingDict[RankingManager.RankingType.InfiniteBattle].Values)
            {
                if (!socialManager.CheckPlayerInfoExisted(info.uid))
                {
                    unknownUids.Add(info.uid);
                }
            }

            if (unknownUids.Count == 0)
            {
                drawRankers(taskDone);
            }
            else
            {
                // The player-data error is ignored; rankers still unknown afterwards are simply
                // not drawn.
                socialManager.RequestPlayerData(unknownUids, (string playerError) => drawRankers(taskDone));
            }
        });
    }

    private void drawRankers(Action taskDone)
    {
        m_rankingDataDict.Clear();
        // The values are copied so they can be sorted by rank; for example, ranks 3, 1, 2 become
        // 1, 2, 3 and are added to the dictionary in that order.
        List<RankingInfo> rankingInfos = new List<RankingInfo>(TMonoSingleton<RankingManager>.Instance.RankingDict[RankingManager.RankingType.InfiniteBattle].Values);
        rankingInfos.Sort((x, y) => x.ranking.CompareTo(y.ranking));
        foreach (RankingInfo info in rankingInfos)
        {
            PlayerInfo playerInfo;
            // A ranker is kept only when its rank is below 51 and its player info is known; a
            // repeated rank would make Add throw, so each rank must appear only once.
            if (info.ranking < defaultRankerStop && TMonoSingleton<SocialManager>.Instance.PlayerDict.TryGetValue(info.uid, out playerInfo))
            {
                m_rankingDataDict.Add(info.ranking, makeRankingData(info, playerInfo));
            }
        }

        // The rows are walked with an index into the pool. With 3 cells and 5 rows, rows 4 and 5
        // get new cells; a later draw of 2 rows hides cells 3 to 5.
        int index = 0;
        foreach (KeyValuePair<long, InfiniteBattleDungeonRankingData> pair in m_rankingDataDict)
        {
            if (index == m_rankCells.Count)
            {
                UIInfiniteDungeonRankCell newCell = InstantiationHelper.Instantiate<UIInfiniteDungeonRankCell>(m_objectRankCellPrefab, m_transformRankCellParent, false);
                // A selected cell reports its rank, which onSelectRanker looks up in
                // m_rankingDataDict.
                newCell.SetSelectedEvent(onSelectRanker);
                m_rankCells.Add(newCell);
            }
            UIInfiniteDungeonRankCell cell = m_rankCells[index++];
            cell.gameObject.SetActive(true);
            cell.SetRankData(pair.Key, pair.Value.clearedStage, pair.Value.GetPlayerInfo());
        }
        for (; index < m_rankCells.Count; ++index)
        {
            m_rankCells[index].gameObject.SetActive(false);
        }

        // Any rank that is not above zero shows a dash instead of a number.
        long myRanking = TMonoSingleton<RankingManager>.Instance.FindPlayerInfiniteDungeonRanking(TMonoSingleton<UserManager>.Instance.UserProperty.uid);
        m_textMyRanking.text = myRanking > 0 ? myRanking.ToString() : "-";

        // taskDone runs after drawing, on both the success and failure paths of the two requests.
        if (null != taskDone)
        {
            taskDone();
        }
    }

    /// <summary>
    /// A ranker's row: the score is the stage cleared, the deck is the player's current deck in slot order.
    /// </summary>
    private InfiniteBattleDungeonRankingData makeRankingData(RankingInfo rankingInfo, PlayerInfo playerInfo)
    {
        InfiniteBattleDungeonRankingData data = new InfiniteBattleDungeonRankingData();
        data.SetRankingInfo(rankingInfo);
        data.SetPlayerInfo(playerInfo);
        data.rank = (int)rankingInfo.ranking;
        // The ranking score is read as the highest cleared stage; both rank and score are narrowed
        // to int.
        data.clearedStage = (int)rankingInfo.score;
        data.nickname = playerInfo.nickname;
        data.isMe = playerInfo.uid == TMonoSingleton<UserManager>.Instance.UserProperty.uid;
        data.deck = new List<MonsterCardInfo>();

        List<MonsterCardInfo> cards = playerInfo.monsterCardInfos ?? new List<MonsterCardInfo>();
        // Only the entries of the player's current deck are kept, then sorted by symbol; a null
        // card list or deck list counts as empty.
        List<MonsterCardDeckInfo> deckInfos = (playerInfo.monsterCardDeckInfos ?? new List<MonsterCardDeckInfo>()).FindAll(deckInfo => deckInfo.deckId == playerInfo.currentDeckId);
        deckInfos.Sort((x, y) => x.symbol.CompareTo(y.symbol));
        foreach (MonsterCardDeckInfo deckInfo in deckInfos)
        {
            // Each deck entry is matched to an owned card by cardId; an entry with no match adds
            // null to the deck.
            data.deck.Add(cards.Find(card => card.cardId == deckInfo.cardId));
        }

        MonsterCardInfo profileCard = cards.Find(card => card.cardId == playerInfo.profileMonsterCardId);
        // When no owned card matches the profile card id, cardDataId stays 0.
        data.cardDataId = null == profileCard ? 0 : (int)profileCard.dataId;
        return data;
    }

    private void onSelectRanker(long ranking)
    {
        InfiniteBattleDungeonRankingData data;
        // Tapping the player's own row does nothing; any other known rank opens the deck viewer
        // with that ranker's deck.
        if (m_rankingDataDict.TryGetValue(ranking, out data) && !data.isMe)
        {
            m_deckViewer.SetMonsterCardDeck(data.deck, null);
            m_deckViewer.Display(true);
        }
    }

    public void OnClickDeckViewerCloseButton()
    {
        m_deckViewer.Display(false);
    }

    public void OnClickRewardInformationButton()
    {
        m_rewardInformationViewer.SetRewardInformation(m_kRankingContentsTypeId);
        m_rewardInformationViewer.Display(true);
    }

    public void OnClickRewardInformationCloseButton()
    {
        m_rewardInformationViewer.Display(false);
    }

    /// <summary>
    /// Without energy, a VIP entry (the kInfiniteDungeon benefit) is used in its place before the helper is picked.
    /// </summary>
    public void OnClickStartButton()
    {
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        // There are three paths: no energy with a VIP entry left, no energy and no entry, or
        // energy available.
        if (userManager.BattleInfiniteEnergy <= 0 && userManager.VipBag.GetBenefitValue(VipBenefitType.kInfiniteDungeon) > 0)
        {
            userManager.VipBag.RequestUseVipBenefit(VipBenefitType.kInfiniteDungeon, error =>
            {
                // If the benefit request fails, nothing is entered and no message is shown here.
                if (string.IsNullOrEmpty(error))
                {
                    selectHelperAndEnter();
                }
            });
            return;
        }
        if (userManager.BattleInfiniteEnergy <= 0)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughenergy"));
            return;
        }
        selectHelperAndEnter();
    }

    private void selectHelperAndEnter()
    {
        // The dungeon is entered only from the select-friend view's callback, once a helper has
        // been picked.
        TMonoSingleton<UIManager>.Instance.OpenSelectFriendView(PlayType.kBattleInfinite, () => TMonoSingleton<DungeonManager>.Instance.EnterInifiniteDungeon());
    }

    public void OnClickCloseButton()
    {
        Close();
    }
}
