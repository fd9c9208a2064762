/*
 * Holds a signed int craftId and a signed int count.
 */
namespace WelriMex.Logic
{
    public class ItemCraftRequest
    {
        public int craftId;
        public int count;
    }
}
