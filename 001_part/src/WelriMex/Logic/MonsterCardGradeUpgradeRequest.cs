/*
 * Holds two 64-bit ids, cardId and material.
 */
namespace WelriMex.Logic
{
    public class MonsterCardGradeUpgradeRequest
    {
        public ulong cardId;
        public ulong material;
    }
}
