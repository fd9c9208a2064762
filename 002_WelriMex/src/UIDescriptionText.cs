using UnityEngine;
using System;
using System.Collections.Generic;
using WelriMex.Logic;
using UnityEngine.UI;
using PelbeLor.Library;


/// <summary>
/// Singleton set of description messages. Initialize keeps the parent object across scene loads and
/// initializes every text component. AddMessage gives each message to the component furthest
/// through its animation and plays a sound effect.
/// </summary>
public class UIDescriptionText : TMonoSingleton<UIDescriptionText>
{
    [SerializeField] private List<UIDescriptionTextComponent> m_textList;


    public override void Initialize()
    {
        // 파괴불가로 만들어야 함.
        UnityEngine.Object.DontDestroyOnLoad( transform.parent.gameObject );

        for( int i=0;   i<m_textList.Count; ++i )
        {
            m_textList[i].Initialize();
        }
    }


    public override void Destroy()
    {
    }


    public void DisplayMessageTheLocalServerCouldNotBeThisFunction()
    {
        AddMessage("Local server mode can't use this function." );
    }


    public void AddMessage( string message )
    {
        getNextFreeText().Play( message );

        SoundManager.Instance.PlaySFX( DCAudioClipBox.GetAudioClip( CommonAudioClip.bt_activeSkill ) );
    }




    /// <summary>
    /// 애님이 먼저 끝난것을 가져옵니다
    /// </summary>
    UIDescriptionTextComponent	getNextFreeText()
    {
        // Picks the component with the highest normalized playback time, which is the one nearest
        // to or past the end of its animation. If no component is above 0, index 0 is reused. Ties
        // keep the earlier index because the comparison is strict.
        float returnRate    = 0f;
        int   returnIndex   = 0;
        for( int i=0; i<m_textList.Count; ++i )
        {
            if( returnRate < m_textList[i].getPlaybackTime() )
            {
                returnRate  = m_textList[i].getPlaybackTime();
                returnIndex = i;
            }
        }

        return m_textList[returnIndex];
    }
}
