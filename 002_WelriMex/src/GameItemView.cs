using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// The game items of the bottom menu: the free respin, with the number left in this run.
/// </summary>
public class GameItemView : MonoBehaviour
{
    [SerializeField] private UIGameItem m_itemRespin;

    public UIGameItem GetItemRespin()
    {
        return m_itemRespin;
    }

    /// <summary>
    /// Spends a free respin on a judged spin: its points are dropped and the board spins again in
    /// the same turn. The run counts the respins used for its clear request.
    /// </summary>
    public void OnClickRespinButton()
    {
        DungeonManager dungeonManager = TMonoSingleton<DungeonManager>.Instance;
        Player user = dungeonManager.GetCurrentDungeon().GetUser();
        if (dungeonManager.UseableFreeRespin <= 0 || dungeonManager.AutoPlay || user.GetState() != PlayerState.kEnablePlay)
        {
            return;
        }

        dungeonManager.UseableFreeRespin--;
        dungeonManager.NumberOfFreeRespinUsed++;
        dungeonManager.IsRespin = true;

        UIInGame gameUI = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        user.ChangeState(PlayerState.kDisablePlay, false);
        gameUI.GetMonsterCardView().DisableMonsterCard();
        gameUI.GetMonsterCardView().ResetSlot();
        gameUI.ResetTotalText();
        user.GetCreatureGroup().GetCreatures()[0].AttackFactor = 0f;
        TMonoSingleton<RendererManager>.Instance.DestoryResultLine();
        user.ChangeState(PlayerState.kSpin, false);
    }
}
