/*
 * Creates the creature status bar from its prefab at unit scale. The constructor is the only
 * member that does any work; every other method has an empty body.
 */
using UnityEngine;

public class CreaturePropertyRenderer : PrefabObject
{
    private SpriteRenderer m_propertyBarRender;
    private Transform m_animationBarRenderTransform;
    private SpriteRenderer m_comboNumberRender;
    private Task m_barAnimation;       

    public CreaturePropertyRenderer()
    {
        loadPrefabObject("Prefabs/Dungeon/CreaturePropertyBar", new Vector3(1f, 1f, 1f));
    }

    public void Apply(float per)
    {
    }

    public void SetPropertyType(CreaturePropertyRendererType type)
    {
    }

    public void EnableComboNumber(int attackTypeIndex, int comboNumber)
    {
    }

    public void DisableComboNumber()
    {
    }

    protected override void initializeComponent()
    {
    }
}
