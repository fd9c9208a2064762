/*
 * Pairs a 64-bit uid with one MonsterCardInfo in profileMonster.
 */
namespace WelriMex.Logic
{
    public class HelperInfo
    {
        public ulong uid;
        public MonsterCardInfo profileMonster;
    }
}
