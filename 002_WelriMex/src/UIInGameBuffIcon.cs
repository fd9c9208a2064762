/*
 * Shows one buff's information panel. Its active state marks whether it is in use, so IsUseable is
 * true while it is hidden. EnableBuffIcon stores the values, builds the text and shows the panel,
 * and DecreaseTurn lowers the remaining count and redraws using the stored values.
 */
using WelriMex.Logic;
using PelbeLor.Library;

using UnityEngine;
using UnityEngine.UI;

public class UIInGameBuffIcon : MonoBehaviour
{
    [SerializeField]
    Image m_imageBuffIcon;
    [SerializeField]
    Text m_textBuffDescription;

    int m_remainingTurn;
    int m_turn;
    float m_value;
    string m_description;
    Sprite m_icon;
    bool m_isBuff;

    string m_buffColorCode = "00B4FF";
    string m_debuffColorCode = "E93701";

    public bool IsUseable()
    {
        return !gameObject.activeSelf;
    }

    public void EnableBuffIcon(int remainingTurn, int turn, float value, string description, Sprite icon, bool isBuff)
    {
        m_remainingTurn = remainingTurn;
        m_turn = turn;
        m_value = value;
        m_description = description;
        m_icon = icon;
        m_isBuff = isBuff;

        m_imageBuffIcon.EnableSprite(icon);
        // The description key is looked up and formatted with value as {0} and turn as {1}. The
        // buff or debuff color code picks the text color, and remaining/total follows, e.g.
        // "(2/3)".
        m_textBuffDescription.text = string.Format("<color=#{0}>{1}</color> <color=#747575>(</color><color=#FFFFFF>{2}</color><color=#747575>/{3})</color>",
            isBuff ? m_buffColorCode : m_debuffColorCode, string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(description), value, turn),  remainingTurn, turn);
        gameObject.SetActive(true);
    }

    public void DecreaseTurn(int turn)
    {
        m_remainingTurn -= turn;
        // Redraws with the stored values so that only the remaining count in the text changes.
        EnableBuffIcon(m_remainingTurn, m_turn, m_value, m_description, m_icon, m_isBuff);
    }
}
