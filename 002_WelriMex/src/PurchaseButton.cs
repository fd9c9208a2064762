using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A button that shows what it does and what it costs.
/// </summary>
public class PurchaseButton : MonoBehaviour
{
    [SerializeField] private Text m_textDescription;
    [SerializeField] private Text m_textPrice;

    public void SetDescription(string description)
    {
        m_textDescription.text = description;
    }

    public void SetPrice(int price)
    {
        m_textPrice.text = price.ToString("n0");
    }
}
