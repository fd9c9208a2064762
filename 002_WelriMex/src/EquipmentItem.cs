using System.Collections.Generic;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// A piece of equipment the user owns: its server info and table data, and whether a monster card wears it.
/// </summary>
public class EquipmentItem
{
    /// <summary>
    /// The stat an equipment ability raises (EquipAbilityData.ability_type).
    /// </summary>
    public enum AbilityType
    {
        kInvalid = 0,
        kAttack = 1,
        kDefence = 2,
        kHealth = 3,
        kDodge = 4,
        kDrain = 5,
        kLifeRegen = 6,
    }

    private EquipmentInfo m_info;

    public EquipmentItem(EquipmentInfo info)
    {
        m_info = info;
    }

    public int EquipmentId
    {
        get { return m_info.equipId; }
    }

    public uint DataId
    {
        get { return m_info.dataId; }
    }

    public EquipmentData EquipmentData
    {
        get { return TMonoSingleton<LogicDataManager>.Instance.EquipmentDataStorage.EquipmentDataDict[(int)m_info.dataId]; }
    }

    public bool Equipped { get; set; }

    /// <summary>
    /// Sum of the abilities of one type; a percentage ability (value_type 2) is stored in hundredths.
    /// </summary>
    public float GetStat(AbilityType type)
    {
        float total = 0f;
        if (m_info.ability == null)
        {
            return total;
        }
        foreach (EquipmentAbilityInfo ability in m_info.ability)
        {
            EquipAbilityData data;
            if (ability.abilityId == 0 || !TMonoSingleton<LogicDataManager>.Instance.EquipAbilityDataStorage.EquipAbilityDataDict.TryGetValue((int)ability.abilityId, out data))
            {
                continue;
            }
            if ((AbilityType)data.ability_type == type)
            {
                total += data.value_type == 2 ? ability.stat * 0.01f : ability.stat;
            }
        }
        return total;
    }
}
