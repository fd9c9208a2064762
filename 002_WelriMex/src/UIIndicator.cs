/*
 * Static loading indicator shared by the whole app. Awake registers this object, keeps its parent
 * across scene loads and hides it, so the static methods can work without an instance. Display
 * counts show and hide requests, so nested requests keep the indicator visible until each show has
 * a matching hide. CloseIndicator forces it off and clears the counts.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using PelbeLor.Library;


public class UIIndicator : MonoBehaviour
{
    private static Text m_textCallCount		= null;
    private static Text m_textConnecting	= null;
    private static GameObject kIndicatorObject;
    private static int kDisplayTureCallCount;
    private static int kDisplayFalseCallCount;
    private static float remainingTime;
	private const float TimeOutSeconds	= 20f;

    private void Awake()
    {
        // 파괴불가로 만들어야 함.
        UnityEngine.Object.DontDestroyOnLoad( transform.parent.gameObject );

        kIndicatorObject    = gameObject;
        m_textConnecting    = transform.parent.FindChild("BottomText").GetComponent<Text>();

        kIndicatorObject.SetActive(false);
    }

    public static bool IsEnable()
    {
        return (null != kIndicatorObject && kIndicatorObject.activeSelf);
    }


    /// <summary>
    /// 로딩 중지
    /// </summary>
    public static void CloseIndicator()
    {
        kDisplayFalseCallCount  = 0;
        kDisplayTureCallCount   = 0;
        kIndicatorObject.SetActive( false );
        remainingTime   = 0;
    }


    public static void Display( bool msg )
    {
        // 앱 처음 실행시 로딩이 켜지는데 로고 상태일때는 무시하도록 처리.
        // 단, DisplayConnectingText는 예외
        if (null != SceneManager.Instance && SceneManager.Instance.CurrentScene == SceneType.kLogoScene)
            return;

        if (msg)
        {
            ++kDisplayTureCallCount;
            kIndicatorObject.SetActive(true);
            remainingTime	=	TimeOutSeconds;
        }
        else
        {
            // A hide request counts only while a show is pending. With no pending show, both
            // counters stay 0, so they match and the indicator is hidden at once.
            if ( 0 < kDisplayTureCallCount )
            {
                ++kDisplayFalseCallCount;
            }

            // For example, two Display(true) calls give 2 shows. The first Display(false) makes
            // the counts 2 and 1, so the indicator stays visible. The second makes them 2 and 2,
            // which hides it and resets both counts.
            if(kDisplayFalseCallCount == kDisplayTureCallCount )
            {
                kDisplayFalseCallCount  = 0;
                kDisplayTureCallCount   = 0;
                kIndicatorObject.SetActive(false);
                remainingTime   = 0;
            }
        }
    }


    public static void DisplayConnectingText( bool enable )
    {
        m_textConnecting.gameObject.SetActive( enable );
    }



    /// <summary>
    /// 로딩중을 점검합니다. (Controller에서 DRLMessage 처리시, Sync가 안맞는 경우 방어용)
    /// </summary>
    public static bool	checkEnable()
    {
        return kIndicatorObject.activeSelf;
    }
}
