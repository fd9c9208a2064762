/*
 * Pairs an integer ability id with a float stat value.
 */
namespace WelriMex.Logic
{
    public class EquipmentAbilityInfo
    {
        public int abilityId;
        public float stat;
    }
}
