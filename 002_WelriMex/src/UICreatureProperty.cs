/*
 * Shows a combo mark image that follows a creature's hip bone on screen and changes sprite as the
 * creature's combo count changes. Initialize must run before SetCreature, because it fetches the
 * follow and image components and allocates the sprite array that loadSprites fills. SetCreature
 * loads the eleven sprites for the creature's type, resets the combo to zero and attaches the
 * follower to the bone with a height offset taken from creature data. SetMarkSprite then swaps
 * sprite and pivot for each new combo. A non-zero combo also plays a grow-and-shrink coroutine
 * that ends on the type's own sprite.
 */
using System.Collections;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UIFollowObject))]
public class UICreatureProperty : MonoBehaviour
{
    private UIFollowObject m_followObject;

    private Image m_image;

    private Sprite[] m_comboSprites;

    /// <summary>
    /// One pivot per combo count from 0 to 10, indexed by m_currentCombo, so combo numbers passed
    /// in must stay within that range.
    /// </summary>
    private Vector2[] m_markSpritePivots = new Vector2[]
    {
        new Vector2(0.5f, 0.5f),    // 0
        new Vector2(0.5f, 0.5f),    // 1
        new Vector2(0.5f, 0.5f),    // 2
        new Vector2(0.5f, 0.45f),    // 3
        new Vector2(0.5f, 0.5f),    // 4
        new Vector2(0.5f, 0.295f),  // 5
        new Vector2(0.5f, 0.3f),  // 6
        new Vector2(0.5f, 0.3f),  // 7
        new Vector2(0.5f, 0.3f),  // 8
        new Vector2(0.5f, 0.295f),  // 9
        new Vector2(0.5f, 0.296f), // 10
    };

    private Creature m_creature;
    private int m_currentCombo;

    public void Initialize()
    {
        m_followObject = GetComponent<UIFollowObject>();
        m_image = GetComponent<Image>();

        // Eleven slots, one per combo count, matching the length of the pivot table.
        m_comboSprites = new Sprite[11];

        ResetMarkSprite();
    }

    public void SetCreature(Creature creature)
    {
        m_creature = creature;
        loadSprites(m_creature.Type);
        m_currentCombo = 0;
        SetMarkSprite(0);

        // The bone path uses the type minus one, e.g. type 3 searches under
        // "Char2_0(Clone)/Global_CTRL/bone_hip_CTRL_GRP".
        var bone = creature.GetRenderer().GetTransform().FindChild(string.Format("Char{0}_0(Clone)/Global_CTRL/bone_hip_CTRL_GRP", creature.Type - 1)).gameObject;
        m_followObject.SetTarget(bone, AdjustUIPropertyPosition(creature.Type), true);
    }

    public Vector3 AdjustUIPropertyPosition(int type)
    {
        var data = LogicDataManager.Instance.CreaturePropertiesStorage.CreaturePropertiesDataDict[type];
        // Each creature type has its own data height, and the mark sits that far straight above
        // the bone.
        return Vector3.up * data.height;
    }

    public void SetPropertyAdjustPosition(Vector3 adjustPos)
    {
        // The extra offset is added on top of the type's height offset rather than replacing it.
        m_followObject.SetAdjustPos(AdjustUIPropertyPosition(m_creature.Type) + adjustPos);
    }

    private void loadSprites(int type)
    {
        for (int i = 0; i < m_comboSprites.Length; ++i)
        {
            // For example, type 2 with i = 5 loads "Sprites/ComboIcons/mark2_05".
            m_comboSprites[i] = ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/ComboIcons/mark{0}_{1:00}", type, i));
        }
    }

    public void SetMarkSprite(int comboNumber)
    {
        // While the object is inactive or disabled the call is ignored entirely, so m_currentCombo
        // keeps its old value.
        if (isActiveAndEnabled)
        {
            // The count never drops except on a reset to zero: with current 3, passing 2 keeps 3,
            // passing 5 gives 5, passing 0 gives 0.
            m_currentCombo = (comboNumber >= m_currentCombo) || (comboNumber == 0) ? comboNumber : m_currentCombo;

            m_image.rectTransform.pivot = m_markSpritePivots[m_currentCombo];

            if (m_currentCombo != 0)
            {
                // During the animation a shared "mark0_" sprite is shown; ScaleAnimation swaps in
                // the per-type sprite once it finishes.
                var sprite = ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/ComboIcons/mark0_{0:00}", m_currentCombo));
                m_image.EnableSprite(sprite, true);
                // Stopping first restarts the pulse on each new combo instead of running two scale
                // loops at once.
                StopCoroutine("ScaleAnimation");
                StartCoroutine("ScaleAnimation");
            }
            else
            {
                m_image.EnableSprite(m_comboSprites[m_currentCombo], true);
            }
        }
    }

    private IEnumerator ScaleAnimation()
    {
        float targetSize = 1.5f;
        Vector3 adjustSize = Vector3.one;

        // Scale grows by 10 per second until it reaches 1.5, which takes about 0.05 seconds from a
        // scale of 1, then shrinks back to 1 at the same rate.
        while (m_image.rectTransform.localScale.x < targetSize)
        {
            adjustSize = m_image.rectTransform.localScale + new Vector3(1f, 1f, 0) * Time.deltaTime * 10;
            adjustSize.z = 1f;
            m_image.rectTransform.localScale = (adjustSize.x < targetSize) ? adjustSize : Vector3.one * targetSize;
            yield return null;
        }

        m_image.rectTransform.localScale = Vector3.one * targetSize;

        while (m_image.rectTransform.localScale.x > 1f)
        {
            adjustSize = m_image.rectTransform.localScale - new Vector3(1f, 1f, 0) * Time.deltaTime * 10;
            adjustSize.z = 1f;
            m_image.rectTransform.localScale = (adjustSize.x > 1f) ? adjustSize : Vector3.one;
            yield return null;
        }

        // Shows the type's own sprite for the combo count that is current when the animation ends.
        m_image.EnableSprite(m_comboSprites[m_currentCombo], true);
    }

    public void ResetMarkSprite()
    {
        m_image.DisableSprite();
    }

    public void DisableMarkSprite()
    {
        // Hides the mark by making it fully transparent while keeping its sprite; EnableMarkSprite
        // restores it with white.
        m_image.color = Color.clear;
    }

    public void EnableMarkSprite()
    {
        m_image.color = Color.white;
    }

    public Vector3 GetPosition()
    {
        return m_image.rectTransform.anchoredPosition3D;
    }
}
