using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// The panel shown when a run ends without the result screen; okay leaves the dungeon.
/// </summary>
public class UIInGameDefeat : MonoBehaviour
{
    [SerializeField] private GameObject m_objectWin;
    [SerializeField] private GameObject m_objectDefeat;

    public void Init(bool win)
    {
        gameObject.SetActive(true);
        m_objectWin.SetActive(win);
        m_objectDefeat.SetActive(!win);
    }

    public void OnClickOkayButton()
    {
        gameObject.SetActive(false);
        TMonoSingleton<UIManager>.Instance.GetUI(UIType.kResult).To<UIResult>().OnClickDoneDefeatButton();
    }
}
