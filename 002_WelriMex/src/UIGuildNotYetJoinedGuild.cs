/*
 * Display with refresh chains two requests, so the applications are known before the recommended
 * list is drawn. Search and the applications button also end in drawGuilds, which fills a pool of
 * cells cloned from a hidden template. Each cell's info, apply and cancel buttons report back
 * here, and a successful apply or cancel refreshes every cell. The create form keeps its chosen
 * emblem in m_emblemId, set through setEmblem either from the table's first entry or by the guild
 * screen's emblem picker. A created guild hides the form and refreshes the whole guild screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The guild screen of a player without a guild: recommended or searched guilds to apply to, the
/// player's own applications, and the form to create one with an emblem from the guild screen's
/// picker.
/// </summary>
public class UIGuildNotYetJoinedGuild : MonoBehaviour
{
    [SerializeField] private UIGuildRegisterGuildCell m_cellTemplate;
    [SerializeField] private InputField m_inputFieldSearch;
    [SerializeField] private GameObject m_objectCreateView;
    [SerializeField] private InputField m_inputFieldGuildName;
    [SerializeField] private InputField m_inputFieldGuildDescription;
    [SerializeField] private Image m_imageEmblemIcon;

    private readonly List<UIGuildRegisterGuildCell> m_cells = new List<UIGuildRegisterGuildCell>();
    private int m_emblemId;

    public void Initialize()
    {
        m_cellTemplate.Display(false);
        m_objectCreateView.SetActive(false);
    }

    public void Dispose()
    {
    }

    /// <summary>
    /// With refresh the player's applications and then the recommended guilds are fetched again;
    /// the applications decide which rows offer cancel.
    /// </summary>
    public void Display(bool display, bool refresh, int tabIndex)
    {
        gameObject.SetActive(display);
        if (display && refresh)
        {
            TMonoSingleton<SocialManager>.Instance.RequestMyRequestedGuildList((string error) =>
            {
                // The application request's error is not checked; the recommended guilds are
                // fetched either way and passed straight to drawGuilds.
                TMonoSingleton<SocialManager>.Instance.GetRecommendGuilds(drawGuilds);
            });
        }
    }

    public bool OnBackPressed()
    {
        // Back closes the innermost layer first, the emblem picker and then the create form. A
        // false return means nothing here was open, so the caller handles back.
        UIGuildSelectEmblemIconView emblemView = getEmblemView();
        if (gameObject.activeSelf && emblemView.IsEnabled())
        {
            emblemView.Display(false);
            return true;
        }
        if (gameObject.activeSelf && m_objectCreateView.activeSelf)
        {
            m_objectCreateView.SetActive(false);
            return true;
        }
        return false;
    }

    public void ResetView()
    {
        // Only the inputs and the form are cleared; drawn cells and m_emblemId keep their values.
        m_inputFieldSearch.text = string.Empty;
        m_inputFieldGuildName.text = string.Empty;
        m_inputFieldGuildDescription.text = string.Empty;
        m_objectCreateView.SetActive(false);
    }

    public void OnClickSearchButton()
    {
        TMonoSingleton<SocialManager>.Instance.RequestSearchGuildData(m_inputFieldSearch.text, (string error, GuildInfo guildInfo) =>
        {
            if (string.IsNullOrEmpty(error) && null != guildInfo)
            {
                // A search result is a single guild, drawn as a one-row list that hides all other
                // cells; a failure leaves the current rows shown.
                drawGuilds(new List<GuildInfo> { guildInfo });
            }
            else
            {
                TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_searchguildfailed"));
            }
        });
    }

    /// <summary>
    /// Lists the guilds the player has applied to, each with its cancel button.
    /// </summary>
    public void OnClickMyRequestedGuildsButton()
    {
        TMonoSingleton<SocialManager>.Instance.RequestMyRequestedGuildList((string error) =>
        {
            List<GuildInfo> guildInfos = new List<GuildInfo>();
            foreach (GuildJoinInfo joinInfo in TMonoSingleton<SocialManager>.Instance.MyGuildJoinInfos)
            {
                GuildInfo guildInfo;
                // Applications whose guild is not in GuildInfoDict are skipped, so the list can be
                // shorter than MyGuildJoinInfos.
                if (TMonoSingleton<SocialManager>.Instance.GuildInfoDict.TryGetValue(joinInfo.guildId, out guildInfo))
                {
                    guildInfos.Add(guildInfo);
                }
            }
            drawGuilds(guildInfos);
        });
    }

    /// <summary>
    /// The form opens with the first emblem of the table chosen until the player picks another.
    /// </summary>
    public void OnClickCreateGuildButton()
    {
        // The loop takes the first entry in the dictionary's enumeration order and stops. With an
        // empty table the icon and m_emblemId keep their previous values, and m_emblemId starts at
        // 0.
        foreach (KeyValuePair<int, GuildEmblemData> emblem in TMonoSingleton<LogicDataManager>.Instance.GuildEmblemDataStorage.GuildEmblemDataDict)
        {
            setEmblem(emblem.Key, CommonDCUILogic.GetGuildEmblemIcon(emblem.Value.resource));
            break;
        }
        m_objectCreateView.SetActive(true);
    }

    public void OnClickEmblemButton()
    {
        UIGuildSelectEmblemIconView emblemView = getEmblemView();
        // The picker is taken from the guild screen, so its select event is set again on every
        // opening to point at this form.
        emblemView.SetSelectEmblemButtonEvent(setEmblem);
        emblemView.Display(true);
    }

    private void setEmblem(int id, Sprite sprite)
    {
        m_emblemId = id;
        m_imageEmblemIcon.EnableSprite(sprite, true, 0.67f);
    }

    private UIGuildSelectEmblemIconView getEmblemView()
    {
        return TMonoSingleton<UIManager>.Instance.GetUI(UIType.kGuild).To<UIGuild>().GetSelectEmblemIconView();
    }

    /// <summary>
    /// Name and description are checked as the guild's change views check them: an empty name or a
    /// blank description sends nothing, and the description is filtered into its field.
    /// </summary>
    public void OnClickCreateViewOkayButton()
    {
        if (string.IsNullOrEmpty(m_inputFieldGuildName.text) || false == CommonDCUILogic.CheckAllowGuildDescription(m_inputFieldGuildDescription.text))
        {
            return;
        }
        // The filtered description is written back into the field before the request, so the text
        // sent and the text shown match.
        m_inputFieldGuildDescription.text = CommonDCUILogic.BadWordFilter.FilterProhibitableWords(m_inputFieldGuildDescription.text);

        TMonoSingleton<SocialManager>.Instance.RequestGuildCreate(m_inputFieldGuildName.text, m_inputFieldGuildDescription.text, m_emblemId, (string error) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                m_objectCreateView.SetActive(false);
                TMonoSingleton<UIManager>.Instance.GetUI(UIType.kGuild).To<UIGuild>().Refresh();
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestGuildCreate failed...\n({0})", error), false);
            }
        });
    }

    private void drawGuilds(List<GuildInfo> guildInfos)
    {
        for (int i = 0; i < guildInfos.Count; ++i)
        {
            if (m_cells.Count <= i)
            {
                UIGuildRegisterGuildCell cell = InstantiationHelper.Instantiate<UIGuildRegisterGuildCell>(m_cellTemplate.gameObject, m_cellTemplate.transform.parent, false);
                // Button events are wired only when a cell is created; reused cells keep them and
                // only get new guild info.
                cell.SetInformationButtonEvent(onInformationGuild);
                cell.SetRegisterButtonEvent(onRegisterGuild);
                cell.SetCancelButtonEvent(onCancelGuild);
                m_cells.Add(cell);
            }
            m_cells[i].Display(true);
            m_cells[i].SetGuildInfo(guildInfos[i]);
        }
        // Cells beyond the new list are hidden: with 4 cells and 1 search result, cells 1 to 3 are
        // hidden.
        for (int i = guildInfos.Count; i < m_cells.Count; ++i)
        {
            m_cells[i].Display(false);
        }
    }

    private void onInformationGuild(GuildInfo guildInfo)
    {
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayContentsDescriptionPopup(guildInfo.name, guildInfo.desc);
    }

    private void onRegisterGuild(GuildInfo guildInfo)
    {
        // Apply and cancel share showResult, which names the failed request in the alert text.
        TMonoSingleton<SocialManager>.Instance.RequestJoinGuild(guildInfo.guildId, (string error) => showResult("RequestJoinGuild", error));
    }

    private void onCancelGuild(GuildInfo guildInfo)
    {
        TMonoSingleton<SocialManager>.Instance.RequestGuildCancelJoin(guildInfo.guildId, (string error) => showResult("RequestGuildCancelJoin", error));
    }

    private void showResult(string request, string error)
    {
        if (string.IsNullOrEmpty(error))
        {
            // Every pooled cell, hidden ones included, is refreshed after a successful apply or
            // cancel; the list itself is not fetched again.
            m_cells.ForEach(cell => cell.Refresh());
        }
        else
        {
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("{0} failed...\n({1})", request, error), false);
        }
    }
}
