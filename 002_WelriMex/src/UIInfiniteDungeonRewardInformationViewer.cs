/*
 * Fills the reward table for a ranking content type from its rankReward dictionary, one grade
 * label and one reward line per entry. Entries under key 1 come first and show their value as is.
 * Entries under key 2 follow and show a localized label with a percentage.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using PelbeLor.Library;
using WelriMex.Logic;

public class UIInfiniteDungeonRewardInformationViewer : MonoBehaviour
{
    [SerializeField]
    private List<Text> m_textListGradeLine = null;
    [SerializeField]
    private List<UIInfiniteDungeonRewardLine> m_rewardLineList = null;

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public bool IsEnabled()
    {
        return gameObject.activeSelf;
    }

    public void SetRewardInformation(int rankingContentsTypeId)
    {
        Dictionary<int, List<System.Tuple<int, int>>> rankingRewardDictionary = TMonoSingleton<LogicDataManager>.Instance.ContentsRankDataStorage.ContentsRankDataDict[rankingContentsTypeId].rankReward;

        // Shared by both loops, so key 2 rows continue after key 1 rows: 3 entries under key 1 and
        // 2 under key 2 fill rows 0-2 and 3-4. The text and line lists need at least that many
        // items.
        int listIndex = 0;

        // first stays fixed and only second advances. Item1 is the grade value shown, and Item2 is
        // the package id whose targets fill the reward line.
        for (int first = 1, second = 0; second < rankingRewardDictionary[first].Count; ++second)
        {
            m_textListGradeLine[listIndex].text = string.Format("{0}", rankingRewardDictionary[first][second].Item1);

            PackageTableData packageTableData = TMonoSingleton<LogicDataManager>.Instance.PackageTableDataStorage.PackageTableDataDict[rankingRewardDictionary[first][second].Item2];

            m_rewardLineList[listIndex].SetPackageTableDataList(packageTableData.packageTableTargetList);
            listIndex++;
        }

        for (int first = 2, second = 0; second < rankingRewardDictionary[first].Count; ++second)
        {
            m_textListGradeLine[listIndex].text = string.Format("{0} {1}%", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_highrank"), rankingRewardDictionary[first][second].Item1);

            PackageTableData packageTableData = TMonoSingleton<LogicDataManager>.Instance.PackageTableDataStorage.PackageTableDataDict[rankingRewardDictionary[first][second].Item2];

            m_rewardLineList[listIndex].SetPackageTableDataList(packageTableData.packageTableTargetList);
            listIndex++;
        }
    }
}
