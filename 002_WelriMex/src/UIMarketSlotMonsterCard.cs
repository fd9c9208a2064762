/*
 * Fills one market monster card slot from MonsterCardData and can dim it with a shared grayscale
 * material. SetMonsterCardInfo sets the portrait, picks the symbol and grade sprites from
 * serialized lists, and writes the base grade's cost into both cost texts. SetGrayscale swaps the
 * material on six images and tints the cost text, or clears the materials and resets the colour to
 * white.
 */
using System.Collections.Generic;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class UIMarketSlotMonsterCard : MonoBehaviour
{

    #region Declaration

    [SerializeField] private Image m_imageSymbolBackground;
    [SerializeField] private Image m_imageSymbolMark;
    [SerializeField] private Image m_imageGradeIcon;
    [SerializeField] private Image m_imageBorder;
    [SerializeField] private Image m_imagePortrait;
    [SerializeField] private Image m_imageCost;
    [SerializeField] private Text m_textCost;
    [SerializeField] private Text m_textCostShadow;
    [SerializeField] private Material m_materialForGrayscale;
    [SerializeField] private List<Sprite> m_spriteListSymbolMark;
    [SerializeField] private List<Sprite> m_spriteGradeIcon;

    #endregion
    #region override Method

    #endregion
    #region Public Method

    public void Display(bool display)
    {
        base.gameObject.SetActive(display);
    }

    public void SetMonsterCardInfo(MonsterCardData data)
    {
        m_imagePortrait.EnableSprite(CommonDCUILogic.GetMonsterCardPortrait(data.portrait, data.portraitassetname), false);

        // symbol and base_grade are 1-based indexes into the sprite lists. A value of 1 picks
        // element 0, and a value of 0 or one past the list's count throws
        // ArgumentOutOfRangeException.
        m_imageSymbolMark.EnableSprite(m_spriteListSymbolMark[data.symbol - 1], true);
        m_imageGradeIcon.EnableSprite(m_spriteGradeIcon[data.base_grade - 1], true);

        // gradeData is indexed with base_grade as it is, without subtracting one. For base_grade
        // 3, the grade sprite comes from index 2 and the cost from gradeData[3].
        int cost = data.gradeData[data.base_grade].cost;
        m_textCost.text = cost.ToString();
        // The shadow text gets the same string so the two labels never drift apart.
        m_textCostShadow.text = cost.ToString();
    }

    public void SetGrayscale(bool grayscale)
    {
        if (grayscale)
        {
            m_imageSymbolBackground.material = m_materialForGrayscale;
            m_imageSymbolMark.material = m_materialForGrayscale;
            m_imageGradeIcon.material = m_materialForGrayscale;
            m_imageBorder.material = m_materialForGrayscale;
            m_imagePortrait.material = m_materialForGrayscale;
            m_imageCost.material = m_materialForGrayscale;
            // Only the main cost text is tinted to 80% grey; the shadow text keeps its colour in
            // both branches.
            m_textCost.color = new Color(0.8f, 0.8f, 0.8f, 1f);
        }
        else
        {
            // A null material makes each Image fall back to the UI default material.
            m_imageSymbolBackground.material = null;
            m_imageSymbolMark.material = null;
            m_imageGradeIcon.material = null;
            m_imageBorder.material = null;
            m_imagePortrait.material = null;
            m_imageCost.material = null;
            m_textCost.color = Color.white;
        }
    }

    #endregion
    #region Internal Logic
    #endregion
    #region Protected Method
    #endregion
    #region Private Method
    #endregion
    #region Other Method
    #endregion
}
