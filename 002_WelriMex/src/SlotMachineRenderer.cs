/*
 * Builds or reuses the view's child hierarchy by name, so Initialize works both on a prefab that
 * already holds the parts and on an empty object. Wheel renderers are created and initialized
 * first, then the pay line images and sprites. Last comes the pay line renderer, which gets a
 * lookup from wheel and slot index to that wheel's slot renderer. DrawResult copies each wheel's
 * symbols from a spin result onto its renderer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// View of a slot machine: 5 wheel renderers of 4 slots and the pay line renderer. Parts the view
/// does not hold yet are made under it by their names.
/// </summary>
public class SlotMachineRenderer : MonoBehaviour
{
    private List<WheelRenderer> m_wheels;
    private PayLineRenderer m_payLineRenderer;

    public void Initialize()
    {
        m_wheels = new List<WheelRenderer>();
        for (int wheelIndex = 0; wheelIndex < SlotMachine.kWheelCount; ++wheelIndex)
        {
            WheelRenderer wheel = getOrAdd<WheelRenderer>(findOrCreate(transform, string.Format("Wheel ({0})", wheelIndex)));
            wheel.Initialize();
            m_wheels.Add(wheel);
        }

        Transform payLine = findOrCreate(transform, "PayLineRenderer");
        getOrAdd<Image>(findOrCreate(payLine, "Image Background"));
        // Three groups of six pay line sprites, each with a border image; the names let
        // findOrCreate walk to the group and then to the sprite.
        for (int i = 0; i < 3; ++i)
        {
            for (int j = 0; j < 6; ++j)
            {
                Transform sprite = findOrCreate(payLine, string.Format("PayLineSprites ({0})/PayLineSprite ({1})", i, j));
                getOrAdd<Image>(findOrCreate(sprite, "Image Border"));
                getOrAdd<PayLineSprite>(sprite);
            }
        }
        // One focus image for every slot across all wheels.
        for (int i = 0; i < SlotMachine.kWheelCount * SlotMachine.kSlotCount; ++i)
        {
            getOrAdd<Image>(findOrCreate(payLine, "Image Focus (" + i + ")"));
        }

        m_payLineRenderer = getOrAdd<PayLineRenderer>(payLine);
        m_payLineRenderer.Initialize(this);
        // The lambda reads m_wheels when called, so it resolves against the wheels built above.
        m_payLineRenderer.SetGetSlotRendererFunc((wheelIndex, slotIndex) => GetWheelRenderer(wheelIndex).GetSlot(slotIndex));
    }

    public Transform GetTransform()
    {
        return transform;
    }

    public WheelRenderer GetWheelRenderer(int index)
    {
        return m_wheels[index];
    }

    public PayLineRenderer GetPayLineRenderer()
    {
        return m_payLineRenderer;
    }

    public void DrawResult(SlotMachineSpinResult result)
    {
        for (int wheelIndex = 0; wheelIndex < m_wheels.Count; ++wheelIndex)
        {
            // result.wheels must hold an entry for every wheel index from 0 upward.
            m_wheels[wheelIndex].SetSlots(result.wheels[wheelIndex].slots);
        }
    }

    private static Transform findOrCreate(Transform parent, string path)
    {
        foreach (string name in path.Split('/'))
        {
            // Each segment is matched against direct children and missing ones are created;
            // 'PayLineSprites (0)/PayLineSprite (1)' makes the group once and the sprite under it.
            Transform child = parent.FindChild(name);
            if (child == null)
            {
                child = new GameObject(name).transform;
                child.SetParent(parent);
            }
            parent = child;
        }

        return parent;
    }

    private static T getOrAdd<T>(Transform target) where T : Component
    {
        T component = target.GetComponent<T>();
        return component != null ? component : target.gameObject.AddComponent<T>();
    }
}
