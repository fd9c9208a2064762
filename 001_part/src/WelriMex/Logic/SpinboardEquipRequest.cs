/*
 * Holds a single 64-bit spinboardId and no other fields.
 */
namespace WelriMex.Logic
{
    public class SpinboardEquipRequest
    {
        public ulong spinboardId;
    }
}
