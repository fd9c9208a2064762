/*
 * Runs the end-of-run panel. Init records whether a continue is offered and picks which of the
 * win, defeat and continue objects show. Okay hides the panel and hands control to the result
 * screen's defeat-done handler. Continue asks the dungeon manager for continue data; only in its
 * reply is a VIP continue spent, the panel hidden and the fight restarted in the in-game UI.
 */
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// The panel shown when a run ends without the result screen; okay leaves the dungeon. After the
/// loss of a story run the panel also offers to continue it (free with the VIP benefit).
/// </summary>
public class UIInGameDefeat : MonoBehaviour
{
    [SerializeField] private GameObject m_objectWin;
    [SerializeField] private GameObject m_objectDefeat;
    [SerializeField] private GameObject m_objectContinue;

    private bool m_canContinue;

    public void Init(bool win, bool canContinue = false)
    {
        m_canContinue = canContinue;
        gameObject.SetActive(true);
        m_objectWin.SetActive(win);
        m_objectDefeat.SetActive(!win);
        m_objectContinue.SetActive(canContinue);
    }

    public void OnClickOkayButton()
    {
        m_canContinue = false;
        gameObject.SetActive(false);
        TMonoSingleton<UIManager>.Instance.GetUI(UIType.kResult).To<UIResult>().OnClickDoneDefeatButton();
    }

    public void OnClickContinueButton()
    {
        // Clicks are ignored unless Init offered a continue that has not yet been taken or
        // dismissed.
        if (m_canContinue == false)
        {
            return;
        }

        UserVipBag vipBag = TMonoSingleton<UserManager>.Instance.VipBag;
        // Whether the VIP benefit covers the continue is decided before the request and sent with
        // it, but the benefit is spent locally only in the reply.
        bool isVip = vipBag.GetBenefitValue(VipBenefitType.kDungeonContinue) > 0;
        TMonoSingleton<DungeonManager>.Instance.RequestDungeonContinueData(isVip, delegate
        {
            if (isVip)
            {
                vipBag.UseBenefit(VipBenefitType.kDungeonContinue, 1);
            }
            m_canContinue = false;
            gameObject.SetActive(false);

            UIInGame gameUI = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
            gameUI.GetMonsterCardView().gameObject.SetActive(true);
            // The dungeon is continued first; the enemies are redrawn and the monster and boss
            // attack turns re-enabled only after that.
            TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().Continue();
            gameUI.GetCreatureInfoView().DisplayEnemies();
            gameUI.GetCreatureInfoView().GetMonsterView().EnableAttackTurn();
            gameUI.GetCreatureInfoView().GetBossView().EnableAttackTurn();
        });
    }
}
