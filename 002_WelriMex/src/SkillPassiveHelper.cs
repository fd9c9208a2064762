/// <summary>
/// Passive skills of deck cards against an incoming hit: a passive whose condition is the
/// attacker's type gives its value (a percent of the card's defence taken off the damage).
/// </summary>
public class SkillPassiveHelper
{
    /// <summary>
    /// Returns the passive's percent, or -1 when the card has no passive for this attacker type.
    /// </summary>
    public static float ApplyDamagedPassive(int attackerType, ClientMonsterCard card)
    {
        SkillPassiveData data;
        if (card.skillPassive == null
            || LogicDataManager.Instance.SkillPassiveDataStorage.SkillPassiveDataDict.TryGetValue(card.skillPassive.GetSkillId(), out data) == false
            || (int)data.condition_value != attackerType)
        {
            return -1f;
        }

        return (float)data.value;
    }
}
