/*
 * Holds a single unsigned dataId and no other fields.
 */
namespace WelriMex.Logic
{
    public class MonsterCardCollectionInfo
    {
        public uint dataId;
    }
}
