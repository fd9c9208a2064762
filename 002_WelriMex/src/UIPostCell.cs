/*
 * Binds one post: SetPost stores it with a receive callback and writes its time left; a tap hands
 * that post to the callback, so SetPost must come first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;

/// <summary>
/// One post of the mailbox: the time left until it expires, and its receive button.
/// </summary>
public class UIPostCell : MonoBehaviour
{
    [SerializeField]
    private Text m_textRemainingTime = null;

    private PostInfo m_postInfo;
    private Action<PostInfo> m_onClickReceiveButton;

    public void SetPost(PostInfo postInfo, Action<PostInfo> onClickReceiveButton)
    {
        m_postInfo = postInfo;
        m_onClickReceiveButton = onClickReceiveButton;
        // Computed once, in seconds from now (UTC) to expiry; the label isn't refreshed later.
        m_textRemainingTime.text = CommonDCUILogic.GetRemainingTimeString((TimeUtility.GetTimeFromTimestamp(postInfo.expireDateTimestamp) - DateTime.UtcNow).TotalSeconds);
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void OnClickReceiveButton()
    {
        m_onClickReceiveButton(m_postInfo);
    }
}
