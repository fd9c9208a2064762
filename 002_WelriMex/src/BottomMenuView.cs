using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// The battle's bottom menu: spin, attack, auto play and fast play buttons, and the game items.
/// </summary>
public class BottomMenuView : MonoBehaviour
{
    /// <summary>
    /// The auto button's state, kept between runs (repeat runs turn it on).
    /// </summary>
    public static bool autoPlay = false;

    private const float fastTimeScale = 2f;

    [SerializeField] private GameItemView m_gameItemView;
    [SerializeField] private GameObject m_objectAutoOn;
    [SerializeField] private GameObject m_objectFastOn;

    public void Initialize()
    {
        TMonoSingleton<DungeonManager>.Instance.AutoPlay = autoPlay;
        m_objectAutoOn.SetActive(autoPlay);
        m_objectFastOn.SetActive(Time.timeScale > 1f);
    }

    public GameItemView GetGameItemView()
    {
        return m_gameItemView;
    }

    public void ResetAuto()
    {
        autoPlay = false;
        TMonoSingleton<DungeonManager>.Instance.AutoPlay = false;
        m_objectAutoOn.SetActive(false);
    }

    public void ResetFast()
    {
        Time.timeScale = 1f;
        m_objectFastOn.SetActive(false);
    }

    /// <summary>
    /// Spins the slot machine when it waits for the spin.
    /// </summary>
    public void OnClickSpinButton()
    {
        Player user = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetUser();
        if (user.GetState() == PlayerState.kEnableSpin)
        {
            user.ChangeState(PlayerState.kSpin);
        }
    }

    /// <summary>
    /// Starts the attack when the judged spin allows it.
    /// </summary>
    public void OnClickAttackButton()
    {
        Dungeon dungeon = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
        if (dungeon.IsAttackEnabled())
        {
            dungeon.GetUser().ChangeState(PlayerState.kAttack);
        }
    }

    public void OnClickAutoButton()
    {
        autoPlay = !autoPlay;
        TMonoSingleton<DungeonManager>.Instance.AutoPlay = autoPlay;
        m_objectAutoOn.SetActive(autoPlay);

        if (autoPlay)
        {
            OnClickSpinButton();
        }
    }

    public void OnClickFastButton()
    {
        bool fast = Time.timeScale <= 1f;
        Time.timeScale = fast ? fastTimeScale : 1f;
        m_objectFastOn.SetActive(fast);
    }
}
