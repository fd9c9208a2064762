/*
 * Spawn keys a list of effects by type, creating the list on first use, and Clear destroys every
 * listed effect and empties the map, so the next Spawn of any type instantiates afresh.
 */
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// Hands out battle effects from Prefabs/Effects/{type}, reusing an effect of the type that has finished
/// (gone inactive) before making a new one; effects destroyed with their parent are forgotten.
/// </summary>
public class EffectManager : TMonoSingleton<EffectManager>
{
    private readonly Dictionary<EffectType, List<EffectBase>> m_effects = new Dictionary<EffectType, List<EffectBase>>();

    public EffectBase Spawn(EffectType type)
    {
        List<EffectBase> effects;
        if (!m_effects.TryGetValue(type, out effects))
        {
            effects = new List<EffectBase>();
            m_effects.Add(type, effects);
        }

        // Destroyed effects compare equal to null in Unity; removing them first keeps Find from
        // reading the gameObject of a destroyed effect.
        effects.RemoveAll(item => null == item);
        // An inactive effect has finished, since EffectBase deactivates itself after its lifeTime.
        EffectBase effect = effects.Find(item => !item.gameObject.activeSelf);
        if (null == effect)
        {
            GameObject effectObject = InstantiationHelper.Instantiate(ResourceManager.Instance.Load<GameObject>("Prefabs/Effects/" + type), transform);
            effect = effectObject.GetComponent<EffectBase>();
            if (null == effect)
            {
                effect = effectObject.AddComponent<EffectBase>();
            }
            effects.Add(effect);
        }
        // Activating marks the effect as taken, so later Spawns skip it until it deactivates
        // again.
        effect.gameObject.SetActive(true);
        return effect;
    }

    public void Clear()
    {
        foreach (List<EffectBase> effects in m_effects.Values)
        {
            foreach (EffectBase effect in effects)
            {
                if (null != effect)
                {
                    Object.Destroy(effect.gameObject);
                }
            }
        }
        m_effects.Clear();
    }
}
