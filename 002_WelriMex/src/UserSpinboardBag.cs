/*
 * Keeps the user's spinboards as SpinboardInfo entries and sends the unlock/upgrade and equip
 * requests; AddSpinboard keeps at most one entry per spinboardId. Each request shows the busy
 * indicator. Both callbacks hide it and call taskDone, with an empty string on success or the
 * error text on failure. On success the local state is brought in line: unlocking changes the
 * list, takes the level's cost and materials and logs an analytics event, and equipping stores the
 * id in UserProperty.spinboard.
 */
using System;
using System.Collections.Generic;
using WelriMex.Logic;
using DCProtobuf;
using DCProtobuf.Serializer;
using PelbeLor.Library;

public class UserSpinboardBag
{
    private List<SpinboardInfo> m_spinboardInfos = new List<SpinboardInfo>();

    public List<SpinboardInfo> SpinboardInfos { get { return m_spinboardInfos; } }

    /// <summary>
    /// Replaces the whole list; duplicate spinboardIds in the input collapse to the last one.
    /// </summary>
    public void SetUserSpinboards(List<SpinboardInfo> spinboards)
    {
        m_spinboardInfos = new List<SpinboardInfo>();

        for (int i = 0; i < spinboards.Count; ++i)
        {
            AddSpinboard(spinboards[i]);
        }
    }

    /// <summary>
    /// An existing entry with the same spinboardId is removed first, so the replacement moves to
    /// the end.
    /// </summary>
    public void AddSpinboard(SpinboardInfo spinboard)
    {
        SpinboardInfo targetSpinboard = m_spinboardInfos.Find(board => (board.spinboardId == spinboard.spinboardId));

        if (targetSpinboard != null)
        {
            m_spinboardInfos.Remove(targetSpinboard);
        }

        m_spinboardInfos.Add(spinboard);
    }

    public SpinboardInfo FindSpinboardInfo(ulong spinboardId)
    {
        return m_spinboardInfos.Find(spinboardInfo => spinboardInfo.spinboardId == spinboardId);
    }

    /// <summary>
    /// The int overload matches dataId and the ulong one matches spinboardId, so an int argument
    /// selects the dataId search.
    /// </summary>
    public SpinboardInfo FindSpinboardInfo(int dataId)
    {
        return m_spinboardInfos.Find(spinboardInfo => spinboardInfo.dataId == dataId);
    }

    /// <summary>
    /// dataId and level name the board level being bought. The same level keys the cost data after
    /// success, so it must exist in spinboardLevelDataDict.
    /// </summary>
    public void RequestUnlockSpinboard(int dataId, int level, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        SpinboardUnlockRequest request = new SpinboardUnlockRequest();
        request.dataId = (uint)dataId;
        request.level = (uint)level;

        TMonoSingleton<NetworkManager>.Instance.RequestMessage<SpinboardUnlockRequest, SpinboardUnlockResult>(request,
               spinboardUnlockResult =>
               {
                   // A BASIC level in the result is logged as a new board, and any other level as
                   // an upgrade; both use the level-1 name.
                   if (spinboardUnlockResult.spinboardInfo.level == (uint)BoardType.BASIC)
                   {
                       GoogleAnalyticsLS.LogEvent("Action",
                                                  "Board",
                                                  string.Format("ActionBoardMake {0}"
                                                                , TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(
                                                                    TMonoSingleton<LogicDataManager>.Instance.SpinboardDataStorage.SpinboardDataDict[(int)spinboardUnlockResult.spinboardInfo.dataId].spinboardLevelDataDict[1].name)));
                   }
                   else
                   {
                       GoogleAnalyticsLS.LogEvent("Action",
                                                  "Board",
                                                  string.Format("ActionBoardUpgrade {0}"
                                                                , TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(
                                                                    TMonoSingleton<LogicDataManager>.Instance.SpinboardDataStorage.SpinboardDataDict[(int)spinboardUnlockResult.spinboardInfo.dataId].spinboardLevelDataDict[1].name)));
                   }

                   // A board already owned with this dataId has its local level raised by one
                   // rather than copied from the result. A new board is added from the result,
                   // with NONE promoted to BASIC.
                   SpinboardInfo targetSpinboard = FindSpinboardInfo(dataId);
                   if (targetSpinboard != null)
                   {
                       ++targetSpinboard.level;
                   }
                   else
                   {
                       if (spinboardUnlockResult.spinboardInfo.level == (uint)BoardType.NONE)
                           spinboardUnlockResult.spinboardInfo.level = (int)BoardType.BASIC;

                       AddSpinboard(spinboardUnlockResult.spinboardInfo);
                   }

                   // The result carries only the board: the cost that was checked before sending is taken here.
                   SpinboardLevelData levelData = TMonoSingleton<LogicDataManager>.Instance.SpinboardDataStorage.SpinboardDataDict[dataId].spinboardLevelDataDict[level];
                   // cost_type 0 deducts the cost from gold. Material entries with item id 0 are
                   // skipped; the others remove Item2 of item Item1.
                   if (levelData.cost_type == 0)
                   {
                       TMonoSingleton<UserManager>.Instance.Gold -= levelData.cost;
                   }
                   foreach (Tuple<int, int> material in levelData.materialList)
                   {
                       if (material.Item1 != 0)
                       {
                           TMonoSingleton<UserManager>.Instance.ItemBag.RemoveItem((uint)material.Item1, material.Item2);
                       }
                   }

                   taskDone.Invoke(string.Empty);

                   UIIndicator.Display(false);
               },
               error =>
               {
                   taskDone.Invoke(error.ToString());

                   UIIndicator.Display(false);
               });
    }

    public void RequestEquipSpinboard(ulong spinboardId, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        SpinboardEquipRequest request = new SpinboardEquipRequest();
        request.spinboardId = spinboardId;

        TMonoSingleton<NetworkManager>.Instance.RequestMessage(request,
               () =>
               {
                   // The equipped id is stored even if the board is not in the local list; only
                   // the analytics event needs the local entry.
                   TMonoSingleton<UserManager>.Instance.UserProperty.spinboard = spinboardId;

                   SpinboardInfo spinboardInfo = FindSpinboardInfo(spinboardId);
                   if (spinboardInfo != null)
                   {
                       GoogleAnalyticsLS.LogEvent("Action",
                                                  "Board",
                                                  string.Format("ActionBoardSelect {0}"
                                                                , TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(
                                                                    TMonoSingleton<LogicDataManager>.Instance.SpinboardDataStorage.SpinboardDataDict[(int)spinboardInfo.dataId].spinboardLevelDataDict[1].name)));                       
                   }
                   taskDone.Invoke(string.Empty);

                   UIIndicator.Display(false);
               },
               error =>
               {
                   taskDone.Invoke(error.ToString());

                   UIIndicator.Display(false);
               });
    }
}
