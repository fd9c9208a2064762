using UnityEngine;
using System;


public abstract class UIBase : MonoBehaviour, IUI
{
	abstract public void Initialize();
	abstract public void Dispose();
	abstract public void Open();
	abstract public void Close();
	abstract public UIType GetUIType();

    /// <summary>
    /// Static, so it fires when any window closes, and every subscriber hears all of them.
    /// </summary>
    public static event Action ClosedEvent;

    protected bool m_isInitialized = false;


    /// <summary>
    /// 초기화 검사를 합니다.
    /// </summary>                    
    protected void checkInitialize()
	{
		// Initialize must set m_isInitialized itself, or it runs again on every check.
		if( false == m_isInitialized )
		{
			Initialize();
		}
	}

    /// <summary>
    /// 닫았을 때 호출되는 이벤트를 발생.
    /// </summary>                    
    protected void SendClosedEvent()
    {
        // The event is null when nobody has subscribed.
        if( null != ClosedEvent )
        {
            ClosedEvent();
        }
    }


    /// <summary>
    /// 화면에 출력합니다, 타입 0으로 출력합니다.
    /// </summary>                    
    public virtual void Display( int type=0 )
    {
        // QuestionBox 처럼 1 Depth 닫을 때 이전창을 보이게 하고싶지 않을 때 위치변경 구문해빙
        transform.SetSiblingIndex( transform.parent.childCount - 1 );

        if( false == IsActive() )
        {
            gameObject.SetActive( true );
        }
	}


    /// <summary>
    /// 화면에 숨깁니다.
    /// </summary>                    
    public virtual void Hide()
    {
        if( true == IsActive() )
        {
            gameObject.SetActive( false );
        }
	}


    /// <summary>
    /// 활성화 여부 반환
    /// </summary>                    
    public virtual bool IsActive()
	{
		return 	gameObject.activeSelf;
	}


    /// <summary>
    /// 닫기, 공통 스내작 처리, 활성화 상태에서만 동작
    /// </summary>                    
    public virtual bool OnBackPressed()
    {
		// Returning true reports the back press as handled; false lets the caller pass it on.
		if( IsActive() )    // UI가 활성화 상태이면
		{
			Close();        // 이전 화면으로 돌아갑니다.
            return true;
        }

        return false;
    }
}
