using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The newcomer's attendance book, shown once a day; its one button closes it.
/// </summary>
public class UINewbieAttendanceBookPopup : UIPopupBase
{
    [SerializeField] private Text m_textCurrentNumber;

    public void DrawPopup(int dataId, AttendanceData attendanceData, int currentNumber)
    {
        m_textCurrentNumber.text = currentNumber.ToString();
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }
}
