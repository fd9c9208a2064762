using UnityEngine;
using UnityEngine.UI;



public class UISlotTrailEffect : MonoBehaviour
{
    private TrailRenderer m_trailRenderer;
    private Image m_image;
    private ParticleSystem m_particle;



    /// <summary>
    /// Must run before EnableEffect or DisableEffect. The Image and TrailRenderer must sit on this
    /// object, and the ParticleSystem in a child.
    /// </summary>
    public void Initialize()
    {
        cachingComponents();
        setDefaultTrailRendererLayer();
    }


    private void cachingComponents()
    {
        m_trailRenderer = GetComponent<TrailRenderer>();
        m_image         = GetComponent<Image>();
        m_particle      = GetComponentInChildren<ParticleSystem>();
    }


    private void setDefaultTrailRendererLayer()
    {
        // Same sorting layer as the image's canvas, one order above it, so the trail draws over
        // that canvas.
        m_trailRenderer.sortingLayerName   = m_image.canvas.sortingLayerName;
        m_trailRenderer.sortingOrder       = m_image.canvas.sortingOrder +1 ;
    }


    public void EnableEffect( Color effectColor )
    {
        m_image.color   = effectColor;                  // 이펙트가 보일 수도 있으니, 이펙트 도중에 색상 변경
        // The trail keeps 0.1 seconds of points behind the moving slot.
        m_trailRenderer.time            =        0.1f;  // 이펙트가 다 사라지고 항목을 바꾸는 부작용 개선.
        m_trailRenderer.enabled         = true;
    }


    public void DisplayParticleEffect()
    {
        // Loop를 True로 하고, new WaitForSeconds( particle.duration ) 하면, 비효율 적
        m_particle.Play( true );    // particle자식 종료 후, 보이지 않도록 Inspector에서 설정
    }


    public void DisableEffect()
    {
        m_image.color   = Color.clear;  // 이펙트가 보일 수도 있으니, 알파값 변경
        // A time of 0 keeps no trail points, so the old trail vanishes at once.
        m_trailRenderer.time            =          0.0f;   // 이펙트가 다 사라지고 Hide
        m_trailRenderer.enabled         = false;
    }
}
