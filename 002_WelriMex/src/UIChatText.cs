/*
 * Shows a chat message in a TextWithEvents component and keeps an array of callbacks that Link
 * runs by index. After each new message, it recolors every link the text component reports.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;
using System.Collections.Generic;

public class UIChatText : MonoBehaviour
{
    [SerializeField] private TextWithEvents m_text;

	private System.Action[]				m_actions;

    private Color                       m_linkCrossFadeColor    = new Color(1f, 0f, 1f, 1f);



    public void Link(int index)
	{
		// An index at or past the end of the array is ignored, so a link without a matching action
		// does nothing.
		if( m_actions.Length > index ) m_actions[index]();
	}


    public void SetMessage( string message, params System.Action[] actions )
    {
        m_actions	    = actions;
        m_text.text     = message;

        // TextWithEvents.cs의 m_normalTextColor은 인스펙터에서 색상 변경해도 부모의 Awake에서 초기화 되버림
        updateLinkTextColor();
    }


    /// <summary>
    /// 링크 텍스트의 색상을 업데이트합니다.
    /// </summary>
    private void updateLinkTextColor()
    {
        // linksList maps each key to a list of Link objects, and every Link in every list is
        // cross-faded to m_linkCrossFadeColor.
        foreach( KeyValuePair< string, List<Link> > linkPairList in m_text.linksList )
        {
            for( int i = 0; i < linkPairList.Value.Count; ++i )
            {
                linkPairList.Value[i].CrossFadeColor( m_linkCrossFadeColor, true, true, true );
            }
        }
    }
}
