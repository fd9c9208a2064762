/*
 * Builds a spin result by rolling every slot of every wheel independently from a weighted table of
 * symbols. The weights are the fixed base values plus the current dungeon's slot probability buff
 * for each symbol, computed once per spin. The finished result then goes to ChangeResult and
 * RemoveDuplicatePayLine, in that order.
 */
using System.Collections.Generic;
using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// The normal machine: every slot draws a symbol by weight, and a dungeon slot-probability buff
/// adds its value to the weight of its symbol.
/// </summary>
public class SlotMachineNormal : SlotMachine
{
    /// <summary>
    /// Without buffs the total is 420, so each weapon is drawn with 100/420 and wild with 20/420;
    /// the scatters start at zero and can appear only through a buff.
    /// </summary>
    private static readonly Dictionary<SlotType, float> m_kBaseWeights = new Dictionary<SlotType, float>
    {
        { SlotType.kHammer, 100f }, { SlotType.kSword, 100f }, { SlotType.kBow, 100f }, { SlotType.kWand, 100f },
        { SlotType.kWild, 20f }, { SlotType.kScatterLuck, 0f }, { SlotType.kScatterDeath, 0f },
    };

    public SlotMachineNormal(SlotMachineInfo info) : base(info)
    {
    }

    public override void Spin()
    {
        Dictionary<SlotType, float> weights = new Dictionary<SlotType, float>();
        float total = 0f;
        Dungeon dungeon = DungeonManager.Instance.GetCurrentDungeon();
        foreach (KeyValuePair<SlotType, float> pair in m_kBaseWeights)
        {
            // With no current dungeon, the base weights are used unchanged.
            float weight = pair.Value + (dungeon != null ? dungeon.GetSlotProbBuff(pair.Key) : 0f);
            weights[pair.Key] = weight;
            total += weight;
        }

        SlotMachineSpinResult result = new SlotMachineSpinResult();
        result.wheels = new Dictionary<int, WheelSpinResult>();
        for (int wheelIndex = 0; wheelIndex < kWheelCount; ++wheelIndex)
        {
            WheelSpinResult wheel = new WheelSpinResult();
            wheel.slots = new List<SlotType>();
            for (int slotIndex = 0; slotIndex < kSlotCount; ++slotIndex)
            {
                // Subtracts each weight from the roll in the dictionary's order and takes the
                // symbol where it drops below zero. Weights of zero or less are skipped, and if
                // the roll never drops below zero the last positive entry walked is kept.
                float pick = Random.Range(0f, total);
                SlotType picked = SlotType.kHammer;
                foreach (KeyValuePair<SlotType, float> pair in weights)
                {
                    if (pair.Value <= 0f)
                    {
                        continue;
                    }
                    picked = pair.Key;
                    pick -= pair.Value;
                    if (pick < 0f)
                    {
                        break;
                    }
                }
                wheel.slots.Add(picked);
            }
            result.wheels[wheelIndex] = wheel;
        }

        ChangeResult(result);
        RemoveDuplicatePayLine();
    }
}
