/*
 * Floating damage label. Initialize caches the child "Text" label, the UIFollowObject on this
 * object and the Animator on the label, then hides the object. SetTarget points the follower at a
 * game object, DrawDamageText sets the string, and Play shows the object and starts the animator
 * state named after the AnimationType value. EndAnimation hides the object again.
 */
using UnityEngine;
using System.Collections;
using PelbeLor.Library;
using TMPro;


public class UIDamageText : MonoBehaviour
{
    public enum AnimationType
    {
        Basic = 0,
        Stretch_Y,

        Count,
    }


    private TextMeshProUGUI m_text;
    private UIFollowObject m_followObject;
    private Animator m_animator;


    /// <summary>
    /// 초최 생성시 호출됩니다.
    /// </summary>                    
    public void Initialize()
    {
        m_text = transform.FindChild("Text").GetComponent<TextMeshProUGUI>();

        m_followObject = GetComponent<UIFollowObject>();
        m_animator = m_text.GetComponent<Animator>();

        gameObject.SetActive( false );
    }


    /// <summary>
    /// 또 어떤 객체를 따라다닐지 셋팅하고 시작합니다.
    /// </summary>                    
    public void SetTarget( GameObject target, Vector3 adjustPosition, bool alwaysFollow = false )
    {
        m_followObject.SetTarget( target, adjustPosition, alwaysFollow );

        // This parses as (true == alwaysFollow) == false, so the one-time Follow call runs only
        // when alwaysFollow is false. For example, alwaysFollow = false gives false == false,
        // which is true.
        if( true == alwaysFollow == false ) // 최초 한번만 다가가서 멈춥니다.
        {
            m_followObject.Follow();
        }
    }


    /// <summary>
    /// 텍스트 내용을 Image로 출력합니다.
    /// </summary>                    
    public void DrawDamageText( string text, int fontSize = 30 )
    {
        m_text.text	= text;
    }


    /// <summary>
    /// 애니메이션을 실행합니다.
    /// </summary>                    
    public void Play( AnimationType animationType = AnimationType.Basic, float speed = 1 )
    {
        gameObject.SetActive( true );

        m_animator.speed = speed;

        // The state name is the enum name, so Basic plays state "Basic" and Stretch_Y plays
        // "Stretch_Y". The Animator needs states with exactly those names.
        m_animator.Play( animationType.ToString() );
    }


    public void MoveUp()
    {
    }


    /// <summary>
    /// 쭉 올라가도록 만듭니다.
    /// </summary>                    
    private IEnumerator MoveUpCoroutine()
    {
        Transform tr = transform;
        float moveUpSpeed = 3f;

        while( true )
        {
            tr.LocalPositionSetY( ( tr.localPosition.y + Time.deltaTime * moveUpSpeed * m_animator.speed 
                                    * Time.timeScale ) );

            yield return null;
        }
    }

    /// <summary>
    /// 애니메이션이 끝났을 때 호출됩니다.
    /// </summary>
    public void EndAnimation()
    {
        gameObject.SetActive( false);
    }
}
