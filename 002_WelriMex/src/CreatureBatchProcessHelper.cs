/*
 * Builds process sets for one hit or one drain. An attack adds, in order, a sound step, the damage
 * step and the kill check. A drain adds a sound step and the heal. Each step is added with 0f as
 * its second argument.
 */
using WelriMex.Logic;
using PelbeLor.Library;

public class CreatureBatchProcessHelper
{
    public CreatureBatchProcessHelper()
    {

    }

    /// <summary>
    /// With the default skillDamage of 100, a hit deals 100% of monster Attack against the
    /// character, or 100 raw damage against a monster. dead defaults to true and goes to
    /// DecreaseHp.
    /// </summary>
    public static BatchProcessSet GenerateAttackSet(Creature attacker, Creature target, bool dead = true, EffectType effectType = EffectType.None, float skillDamage = 100.0f, float constantDamage = 0)
    {
        BatchProcessSet set = new BatchProcessSet();
        set.AddProcess(new CreatureSoundProcess(attacker), 0f);
        set.AddProcess(new CreatureAttackBatchProcess(attacker, target, skillDamage, effectType, dead, constantDamage), 0f);
        set.AddProcess(new CreatureKillBatchProcess(attacker, target), 0f);
        return set;
    }

    public static BatchProcessSet GenerateDrainSet(Creature attacker, float drainValue, EffectType effectType = EffectType.None)
    {
        BatchProcessSet set = new BatchProcessSet();        
        set.AddProcess(new CreatureSoundProcess(attacker), 0f);        
        set.AddProcess(new CreatureDrainBatchProcess(attacker, drainValue, effectType), 0f);        
        return set;
    }
}
