/*
 * Health bar that follows a creature. SetCreature marks the bar in use, subscribes to the
 * creature's HPChanged event, sets the fill ratio, and sizes and skins the slider by creature
 * type. OnDisable marks the bar reusable for the object pool and unsubscribes, so the subscription
 * lasts from SetCreature until the bar is disabled. Follow makes the bar track the creature object
 * 0.6 units above it.
 */
using WelriMex.Logic;
using UnityEngine;
using PelbeLor.Library;
using UnityEngine.UI;


public class UIHealthpointBar : MonoBehaviour, IObjectPool
{
    [SerializeField] private UIFollowObject m_followObject;
    [SerializeField] private Slider m_slider;
    [SerializeField] private Image m_sliderImage;

    private Creature m_creature;


    private bool m_isReuseable;
    public bool isReusable(){               return m_isReuseable;}



    public void SetCreature( Creature creature )
    {
        m_isReuseable   =   false;

        m_creature  = creature;

        m_creature.HPChanged    +=  ChangeHealthpoint;

        SetSlider( m_creature.Hp, m_creature.MaxHp );

        AdjustSliderSize( creature.GetInfo().type );

        setSliderImage( creature.GetInfo().type );
    }


    public void OnDisable()
    {
        m_isReuseable   =   true;

        if( null != m_creature )           // [UnityEditor] 객체가 Editor에서 And로 연동되어 있는 경우, Null Exception 발생
        {
            m_creature.HPChanged -= ChangeHealthpoint;
        }
    }


    public void Follow( GameObject creatureObject )
    {
        m_followObject.SetTarget( creatureObject, new Vector3( 0f, 0.6f, 0f), true );
    }


    public void Stop()
    {
        m_followObject.Stop();
    }


    private void ChangeHealthpoint( float amount )
    {
        // The event argument is used as the new current HP and is divided by the creature's
        // current MaxHp.
        SetSlider( amount, m_creature.MaxHp );
    }


    public void SetSlider(float current, float max)
    {
        // The slider takes a ratio, so 30 HP out of 120 gives 0.25.
        m_slider.value  = current / max;
    }


    /// <summary>
    /// 타입에 따라 슬라이더 크기를 조정합니다.
    /// </summary>                    
    private void AdjustSliderSize( CreatureType type )
    {
        RectTransform sliderRectTransform   = m_slider.GetComponent<RectTransform>();

        // Characters get 50, monsters 90 and boss monsters 250, and any other type keeps the
        // default of 50. Only the width changes; the height is kept.
        float width = 50f;
        
        if( CreatureType.kCharacter == type )
        {
            width   = 50f;
        }
        else if( CreatureType.kMonster == type )
        {
            width   = 90f;
        }
        else if( CreatureType.kBossMonster== type )
        {
            width   = 250f;
        }

        sliderRectTransform.sizeDelta   = new Vector2( width, sliderRectTransform.sizeDelta.y );
    }


    /// <summary>
    /// 타입에 따라 슬라이더 이미지를 셋팅합니다.
    /// </summary>                    
    private void setSliderImage( CreatureType type )
    {
        string formatFileName   = "guage_line{0}";
        // Characters load the sprite "guage_line", and every other type loads "guage_line2".
        string imageFileName    = string.Format( formatFileName, (type == CreatureType.kCharacter) ? string.Empty : "2" );

        m_sliderImage.EnableSprite( (PelbeLor.Library.TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(imageFileName)) );
    }
}
