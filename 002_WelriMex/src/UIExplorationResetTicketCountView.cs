using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Offers to buy more explorations for the day: what it costs and the price.
/// </summary>
public class UIExplorationResetTicketCountView : MonoBehaviour
{
    [SerializeField] private Text m_textDescription;
    [SerializeField] private Text m_textPrice;

    public void SetView(string description, int price)
    {
        m_textDescription.text = description;
        m_textPrice.text = price.ToString("n0");
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }
}
