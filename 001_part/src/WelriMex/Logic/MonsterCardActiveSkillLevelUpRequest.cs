/*
 * Holds a single 64-bit cardId and no other fields.
 */
namespace WelriMex.Logic
{
    public class MonsterCardActiveSkillLevelUpRequest
    {
        public ulong cardId;
    }
}
