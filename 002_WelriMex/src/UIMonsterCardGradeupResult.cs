using UnityEngine;

/// <summary>
/// The grade-up result panel: it plays the upgraded card's effect; okay closes the grade-up screen.
/// </summary>
public class UIMonsterCardGradeupResult : MonoBehaviour
{
    [SerializeField] private UIMonsterCardGradeupResultInformationView m_informationView;

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void SetResultView(ClientMonsterCard monsterCard)
    {
        m_informationView.SetInformationView(monsterCard);
        m_informationView.StartEffect();
    }

    public bool GetAnimationEnd()
    {
        return m_informationView.isStartEnd;
    }

    public void OnClickResultViewOkayButton()
    {
        Display(false);
        UIManager.Instance.Close(UIType.kMonsterCardGradeUp);
    }
}
