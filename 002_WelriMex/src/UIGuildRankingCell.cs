/*
 * Fills one row of the guild ranking list from a RankingInfo and a GuildInfo. SetGuildInfo sets
 * the background, rank, emblem, level-prefixed name and the weekly and total scores through small
 * private setters. The row is highlighted when its guild id matches the player's own guild.
 */
using UnityEngine;
using PelbeLor.Library;
using UnityEngine.UI;
using WelriMex.Logic;

public class UIGuildRankingCell : MonoBehaviour {
     #region Inspector
     [SerializeField] private Image m_imageBackground = null;
     [SerializeField] private Sprite m_spriteRankerBackground = null;
     [SerializeField] private Sprite m_spriteDefaultBackground = null;
     [SerializeField] private Sprite m_spriteIsMeBackground = null;
     [SerializeField] private Text m_textRank = null;
     [SerializeField] private Text m_textRankShadow = null;
     [SerializeField] private Image m_imageEmblemIcon = null;
     [SerializeField] private Text m_textGuildName = null;
     [SerializeField] private Text m_textGuildNameShadow = null;
     [SerializeField] private Text m_textWeeklyScore = null;
     [SerializeField] private Text m_textTotalScore = null;
     #endregion

     #region PublicAction
     public void SetGuildInfo(RankingInfo rankingInfo, GuildInfo guildInfo) {
          // The player's own guild gets m_spriteIsMeBackground. When the player has no guild info,
          // every row gets the default background.
          setBackground(null != TMonoSingleton<SocialManager>.Instance.MyGuildInfo && TMonoSingleton<SocialManager>.Instance.MyGuildInfo.guildId == guildInfo.guildId ? true : false);
          setRank(rankingInfo.ranking);
          // An emblem id missing from the emblem data gives the icon a null sprite instead of a
          // lookup failure.
          if (TMonoSingleton<LogicDataManager>.Instance.GuildEmblemDataStorage.GuildEmblemDataDict.ContainsKey((int)guildInfo.emblem)) {
               setGuildEmblem(CommonDCUILogic.GetGuildEmblemIcon(TMonoSingleton<LogicDataManager>.Instance.GuildEmblemDataStorage.GuildEmblemDataDict[(int)guildInfo.emblem].resource));
          } else {
               setGuildEmblem(null);
          }
          // The level is computed from total points and shown in color before the name, for
          // example Lv.3 followed by the guild name.
          int guildLevel = CommonDCUILogic.CalculateGuildLevel(guildInfo.point);
          setGuildName(string.Format("<color=#FDBD04>Lv.{0}</color> {1}", guildLevel, guildInfo.name));
          setGuildWeeklyScore(guildInfo.point_weekly);
          setGuildTotalScore(guildInfo.point);
     }
     #endregion

     #region PrivateAction
     private void setBackground(bool isMyGuild) {
          m_imageBackground.EnableSprite(isMyGuild ? m_spriteIsMeBackground : m_spriteDefaultBackground);
     }

     private void setRank(long rank) {
          m_textRank.text = rank.ToString();
          m_textRankShadow.text = rank.ToString();
     }

     private void setGuildEmblem(Sprite sprite) {
          m_imageEmblemIcon.EnableSprite(sprite);
     }

     private void setGuildName(string name) {
          m_textGuildName.text = name;
          m_textGuildNameShadow.text = name;
     }

     private void setGuildWeeklyScore(uint score) {
          // Reads as label, colon, score, then the localized score unit, for example the weekly
          // label, 120 and the unit string.
          m_textWeeklyScore.text = string.Format("{0} : {1}{2}", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_weekly"), score, TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_scoreunit"));
     }

     private void setGuildTotalScore(uint score) {
          m_textTotalScore.text = string.Format("{0} : {1}{2}", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_total"), score, TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_scoreunit"));
     }
     #endregion
}
