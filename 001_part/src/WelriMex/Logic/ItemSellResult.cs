/*
 * Holds a single signed int earnedGold and no other fields.
 */
namespace WelriMex.Logic
{
    public class ItemSellResult
    {
        public int earnedGold;
    }
}
