/*
 * Holds an unsigned dataId and an unsigned grade.
 */
namespace WelriMex.Logic
{
    public class MonsterCardCollectionLevelInfo
    {
        public uint dataId;
        public uint grade;
    }
}
