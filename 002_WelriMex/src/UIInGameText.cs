using UnityEngine;
using UnityEngine.UI;


public class UIInGameText : MonoBehaviour
{
    private Text m_text;
    private UIFollowObject m_followObject;
    private Animator m_animator;


    /// <summary>
    /// 초최 생성시 호출됩니다.
    /// </summary>                    
    public void Initialize()
    {
        // Expects a child "Image" with an Animator, which in turn has a child "Text" with a Text
        // component.
        m_text = transform.FindChild("Image/Text").GetComponent<Text>();

        m_followObject = GetComponent<UIFollowObject>();
        m_animator = transform.FindChild("Image").GetComponent<Animator>();

        gameObject.SetActive( false );
    }


    /// <summary>
    /// 또 어떤 객체를 따라다닐지 셋팅하고 시작합니다.
    /// </summary>                    
    public void SetTarget( GameObject target, Vector3 adjustPosition, bool alwaysFollow = false )
    {
        m_followObject.SetTarget( target, adjustPosition, alwaysFollow );

        // (true == alwaysFollow) == false, so it moves once and stops only when alwaysFollow is
        // false.
        if( true == alwaysFollow == false ) // 최초 한번만 다가가서 멈춥니다.
        {
            m_followObject.Follow();
        }
    }


    /// <summary>
    /// 텍스트 내용을 Image로 출력합니다.
    /// </summary>                    
    public void DrawText( string text )
    {
        m_text.text	= text;
    }


    /// <summary>
    /// 애니메이션을 실행합니다.
    /// </summary>                    
    public void Play()
    {
        gameObject.SetActive( true );
        // Restarts "Idle" on layer 0 from time 0, so a repeat call replays from the beginning.
        m_animator.Play( "Idle", 0, 0f );
    }


    /// <summary>
    /// 애니메이션이 끝났을 때 호출됩니다.
    /// </summary>
    public void EndAnimation()
    {
        gameObject.SetActive( false);
    }
}
