/*
 * Holds a 64-bit monsterCardId and an int equipId, both plain public fields.
 */
namespace WelriMex.Logic
{
    public class EquipmentEquipRequest
    {
        public ulong monsterCardId;
        public int equipId;
    }
}
