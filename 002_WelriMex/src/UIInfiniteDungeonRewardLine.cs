/*
 * Shows up to three currency rewards of one package in fixed slots: gold in slot 1, cash in slot 2
 * and stamina in slot 3, each with an icon and a count copied to a shadow text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIInfiniteDungeonRewardLine : MonoBehaviour
{
    [SerializeField]
    private Image m_imageReward1 = null;
    [SerializeField]
    private Image m_imageReward2 = null;
    [SerializeField]
    private Image m_imageReward3 = null;
    [SerializeField]
    private Text m_textReward1 = null;
    [SerializeField]
    private Text m_textReward1Shadow = null;
    [SerializeField]
    private Text m_textReward2 = null;
    [SerializeField]
    private Text m_textReward2Shadow = null;
    [SerializeField]
    private Text m_textReward3 = null;
    [SerializeField]
    private Text m_textReward3Shadow = null;

    private bool m_isSettingDone = false;

    public void SetPackageTableDataList(List<PackageTableTargetData> packageTableTargetList)
    {
        // Targets of other reward types are ignored. A type that appears twice keeps the later
        // count, and a slot whose type is absent keeps whatever it showed before.
        for (int listIndex = 0; listIndex < packageTableTargetList.Count; ++listIndex)
        {
            RewardType rewardType = (RewardType)packageTableTargetList[listIndex].target;

            if (rewardType == RewardType.kGold)
            {
                // Icons are loaded through ResourceManager by fixed path, with the same extra
                // arguments for all three slots.
                m_imageReward1.EnableSprite(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>("Sprites/Currency/hud_icon_gold"), true, 0.7f);
                m_textReward1.text = packageTableTargetList[listIndex].count.ToString();
                m_textReward1Shadow.text = packageTableTargetList[listIndex].count.ToString();
            }
            else if (rewardType == RewardType.kCash)
            {
                m_imageReward2.EnableSprite(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>("Sprites/Currency/hud_icon_dia"), true, 0.7f);
                m_textReward2.text = packageTableTargetList[listIndex].count.ToString();
                m_textReward2Shadow.text = packageTableTargetList[listIndex].count.ToString();
            }
            else if (rewardType == RewardType.kStamina)
            {
                m_imageReward3.EnableSprite(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>("Sprites/Currency/hud_icon_token"), true, 0.7f);
                m_textReward3.text = packageTableTargetList[listIndex].count.ToString();
                m_textReward3Shadow.text = packageTableTargetList[listIndex].count.ToString();
            }
        }
    }
}
