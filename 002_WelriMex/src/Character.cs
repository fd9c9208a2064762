/*
 * Represents the player's creature. The constructor computes stats from its info, fills hp to full
 * life, and then resets the combo motion to 1. GetAnimationNumber maps a score to a motion number
 * from 1 to 5.
 */
using WelriMex;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;

public class Character : Creature
{
    public int PlayedComboMotion;

    private Character() { }
    public Character(CreatureRenderer renderer, CreatureInfo character) : base(renderer, character)
    {
        setStat();

        initializeProperty(); // Call last
    }

    public override string GetName()
    {
        //not used
        return string.Empty;
    }

    protected override void initializeProperty()
    {
        PlayedComboMotion = 1;
    }

    void setStat()
    {
        m_property.stat = CreatureHelper.CalCulateCreatureStat(m_info);
        // Full hp is set only here, at construction; UpdateStat recomputes the stat and leaves hp
        // as it is.
        m_property.hp = m_property.stat.life;
    }

    public override void UpdateStat()
    {
        m_property.stat = CreatureHelper.CalCulateCreatureStat(m_info);
    }

    /// <summary>
    /// Fever always gives 5. Otherwise the thresholds are tested from highest to lowest, so the
    /// first one met wins: with motion4 at 20 and motion5 at 30, a score of 25 gives 4. Scores
    /// below the motion2 threshold give 1.
    /// </summary>
    public int GetAnimationNumber(float spinboardScore)
    {
        if (TMonoSingleton<DungeonManager>.Instance.IsFever)
        {
            return 5;
        }

        GlobalValueData data = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData;

        if (spinboardScore >= data.motion5_combo_cnt)
        {
            return 5;
        }
        else if (spinboardScore >= data.motion4_combo_cnt)
        {
            return 4;
        }
        else if (spinboardScore >= data.motion3_combo_cnt)
        {
            return 3;
        }
        else if (spinboardScore >= data.motion2_combo_cnt)
        {
            return 2;
        }
        else
        {
            return 1;
        }
    }
}
