/*
 * Fills the player's own guild information panel. Refresh first requests the guild's ranking, then
 * re-fetches the guild data, and only inside that nested callback writes every widget and shows
 * the panel. displayView combines the fresh guild info with static level, emblem and skill tables
 * to set the name, exp bar, master, member count, description, own contribution and passive
 * skills. requestAndSetRankingUIs then writes the weekly and total ranking lines from the ranking
 * manager. Several labels have a shadow twin that always receives the same text. The optional
 * taskDone callback runs once at the end, or at once when the player has no guild.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIGuildInformationView : MonoBehaviour
{
    [SerializeField]
    private Image m_imageEmblemIcon;

    [SerializeField]
    private Text m_textGuildName;

    [SerializeField]
    private Text m_textGuildNameShadow;

    [SerializeField]
    private Text m_textExp;

    [SerializeField]
    private Text m_textExpShadow;

    [SerializeField]
    private Slider m_sliderExp;

    [SerializeField]
    private Text m_textGuildMasterNickname;

    [SerializeField]
    private Text m_textGuildMembers;

    [SerializeField]
    private Text m_textGuildDescription;

    [SerializeField]
    private Text m_textMyGuildPoints;

    [SerializeField]
    private Text m_textMyGuildPointsShadow;

    [SerializeField]
    private Text m_textWeeklyRanking;

    [SerializeField]
    private Text m_textTotalRanking;

    [SerializeField]
    private List<UIGuildPassiveSkill> m_guildPassiveSkills;

    public void Refresh(System.Action taskDone = null)
    {
        // With no guild there is nothing to request, but taskDone still runs so a caller waiting
        // on it, such as the tab switch in the main view, is not left waiting.
        if (TMonoSingleton<SocialManager>.Instance.MyGuildInfo == null)
        {
            taskDone?.Invoke();
            return;
        }

        // The requests are chained so that both the ranking numbers and MyGuildInfo are current
        // when the UI is built. MyGuildInfo is read again inside the inner callback instead of
        // being captured here, so the refreshed data is what gets shown.
        TMonoSingleton<RankingManager>.Instance.RequestGuildRanking(
            new List<ulong>
            {
                TMonoSingleton<SocialManager>.Instance.MyGuildInfo.guildId
            },
            (string requestGuildRankingError) =>
            {
                TMonoSingleton<SocialManager>.Instance.RequestMyGuildData((string error) =>
                {
                    displayView(TMonoSingleton<SocialManager>.Instance.MyGuildInfo);
                    requestAndSetRankingUIs();
                    // The panel is activated only after every widget has been written.
                    Display(true);
                    taskDone?.Invoke();
                });
            });
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    private void displayView(GuildInfo guildInfo)
    {
        // 엠블럼 변경
        setEmblemIcon(CommonDCUILogic.GetGuildEmblemIcon(TMonoSingleton<LogicDataManager>.Instance.GuildEmblemDataStorage.GuildEmblemDataDict[(int)guildInfo.emblem].resource));

        // 길드명
        int nextGuildLevelAdd;
        // The level comes from the guild's total points. The out value is shown as current
        // progress and is later divided by that level's exp requirement. The level must exist as a
        // key in GuildLevelDataDict, or the dictionary lookup throws.
        int guildLevel = CommonDCUILogic.CalculateGuildLevel(guildInfo.point, out nextGuildLevelAdd);
        // For example, level 3 and name "Alpha" produce a colored "Lv.3" prefix followed by "
        // Alpha".
        setGuildName(string.Format("<color=#FFB005FF>Lv.{0}</color> {1}", guildLevel, guildInfo.name));

        // 경험치
        GuildLevelData guildLevelData = TMonoSingleton<LogicDataManager>.Instance.GuildDataStorage.GuildLevelDataDict[guildLevel];
        setGuildExp(nextGuildLevelAdd, guildLevelData.exp);

        // 길드장 닉네임
        setGuildMasterNickname(TMonoSingleton<SocialManager>.Instance.PlayerDict[guildInfo.admin].nickname);

        // 내 기여도
        GuildMemberInfo myGuildMemberInfo = TMonoSingleton<SocialManager>.Instance.MyGuildMemberInfo;
        // A player with no member record is shown a contribution of 0.
        if (myGuildMemberInfo != null)
        {
            setMyGuildPoints(myGuildMemberInfo.guildPoint);
        }
        else
        {
            setMyGuildPoints(0);
        }

        // 길드원 수
        setGuildMembers((int)guildInfo.member, guildLevelData.member_max);

        // 길드 소개
        setGuildDescription(guildInfo.desc);

        // Which skills are shown and their per-level values depend on the level computed above.
        setGuildSkillUI(guildLevel);
    }

    private void setEmblemIcon(Sprite sprite)
    {
        m_imageEmblemIcon.EnableSprite(sprite, true, 0.63f);
    }

    private void setGuildName(string nameString)
    {
        m_textGuildName.text = nameString;
        m_textGuildNameShadow.text = nameString;
    }

    private void setGuildExp(int current, int require)
    {
        string text = string.Format("{0}/{1}", current, require);
        m_textExp.text = text;
        m_textExpShadow.text = text;
        // The float casts avoid integer division. For example, current 150 and require 300 give
        // the text "150/300" and a slider value of 0.5.
        m_sliderExp.value = (float)current / (float)require;
    }

    private void setGuildMasterNickname(string masterNickname)
    {
        // Prefixes the nickname with the localized guild-master label, separated by " : ".
        m_textGuildMasterNickname.text = string.Format("{0} : {1}", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_guildmaster"), masterNickname);
    }

    private void setGuildMembers(int current, int maximum)
    {
        m_textGuildMembers.text = string.Format("{0}/{1}", current, maximum);
    }

    private void setGuildDescription(string description)
    {
        m_textGuildDescription.text = description;
    }

    private void setMyGuildPoints(uint points)
    {
        m_textMyGuildPoints.text = points.ToString();
        m_textMyGuildPointsShadow.text = points.ToString();
    }

    private void requestAndSetRankingUIs()
    {
        var guildInfo = TMonoSingleton<SocialManager>.Instance.MyGuildInfo;
        // A ranking of 0 means the guild is unranked, so a localized "no rank" string is shown
        // instead of points and position. The weekly line uses point_weekly.
        if (TMonoSingleton<RankingManager>.Instance.GuildWeeklyMyRanking != 0)
        {
            // 유저 주간 랭킹 set
            setWeeklyRanking(string.Format("{0} : {1}{2}\n<color=#F5C903>{3}{4}</color>",
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_weekly"),
                guildInfo.point_weekly,
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_scoreunit"),
                TMonoSingleton<RankingManager>.Instance.GuildWeeklyMyRanking,
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_rankingunit")));
        }
        else
        {
            setWeeklyRanking(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_nothingrank"));
        }

        // Same rule as the weekly line, but the score shown is the guild's overall point.
        if (TMonoSingleton<RankingManager>.Instance.GuildTotalMyRanking != 0)
        {
            // 유저 전체 랭킹 set
            setTotalRanking(string.Format("{0} : {1}{2}\n<color=#5B3102>{3}{4}</color>",
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_total"),
                guildInfo.point,
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_scoreunit"),
                TMonoSingleton<RankingManager>.Instance.GuildTotalMyRanking,
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_rankingunit")));
        }
        else
        {
            setTotalRanking(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_nothingrank"));
        }
    }

    private void setWeeklyRanking(string text)
    {
        m_textWeeklyRanking.text = text;
    }


    private void setTotalRanking(string text)
    {
        m_textTotalRanking.text = text;
    }

    private void setGuildSkillUI(int guildLevel)
    {
        // Slot i shows skill id i + 1. A slot is hidden when the skill table has no such id, so
        // extra slots in the list stay inactive.
        for (int i = 0; i < m_guildPassiveSkills.Count; i++)
        {
            int skillId = i + 1;

            if (TMonoSingleton<LogicDataManager>.Instance.GuildSkillDataStorage.GuildSkillDataDict.ContainsKey(skillId) == true)
            {
                var guildLevelData = TMonoSingleton<LogicDataManager>.Instance.GuildDataStorage.GuildLevelDataDict[guildLevel];
                // For example, slot 0 gets skill 1 and its value from skillList[0] of the current
                // level's data.
                m_guildPassiveSkills[i].SetSkill(
                    TMonoSingleton<LogicDataManager>.Instance.GuildSkillDataStorage.GuildSkillDataDict[i + 1],
                    guildLevel,
                    guildLevelData.skillList[i]);
                m_guildPassiveSkills[i].gameObject.SetActive(true);
            }
            else
            {
                m_guildPassiveSkills[i].gameObject.SetActive(false);
            }
        }
    }
}
