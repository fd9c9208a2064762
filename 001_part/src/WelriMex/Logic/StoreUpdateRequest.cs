/*
 * Holds an unsigned storeId plus isForce and isVip flags.
 */
namespace WelriMex.Logic
{
    public class StoreUpdateRequest
    {
        public uint storeId;
        public bool isForce;
        public bool isVip;
    }
}
