/*
 * Holds a single 64-bit monsterCardId and no other fields.
 */
namespace WelriMex.Logic
{
    public class UserChangeProfileMonsterCardRequest
    {
        public ulong monsterCardId;
    }
}
