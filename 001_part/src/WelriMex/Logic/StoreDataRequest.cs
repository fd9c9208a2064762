/*
 * Holds a single signed int storeType and no other fields.
 */
namespace WelriMex.Logic
{
    public class StoreDataRequest
    {
        public int storeType;
    }
}
