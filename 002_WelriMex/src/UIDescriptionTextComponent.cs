/*
 * One animated message line whose text and shadow always get the same string. Play restarts its
 * "Play" animation and moves it to the last sibling so it draws above the others.
 */
using UnityEngine;
using UnityEngine.UI;


public class UIDescriptionTextComponent : MonoBehaviour
{
    [SerializeField]    private Animator         m_animator;
    [SerializeField]    private Text             m_text;
    [SerializeField]    private Text             m_textShadow;



    public void Initialize()
    {
        // 초기화 시 복사 방지
        m_animator.Play( "Play", 0, 1f );
    }


    public void Play( string message )
    {
        setMessage( message );

        m_animator.enabled = true;
        m_animator.Play( "Play", 0, 0f );

        transform.SetSiblingIndex( transform.parent.childCount -1 );
    }


    /// <summary>
    /// 재생 시간을 반환합니다.
    /// </summary>
    public float getPlaybackTime()
    {
        return ( m_animator.GetCurrentAnimatorStateInfo(0).normalizedTime );
    }


    private void setMessage( string message )
    {
        m_text.text		=	message;
        m_textShadow.text	=	message;
    }
}
