using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The daily attendance book: today's entry and the days in a row; its one button closes it.
/// </summary>
public class UIAttendanceBookPopup : UIPopupBase
{
    [SerializeField] private Text m_textCurrentNumber;
    [SerializeField] private Text m_textContinuous;

    public void DrawPopup(int dataId, AttendanceData attendanceData, int currentNumber, int continuous)
    {
        m_textCurrentNumber.text = currentNumber.ToString();
        m_textContinuous.text = continuous.ToString();
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }
}
