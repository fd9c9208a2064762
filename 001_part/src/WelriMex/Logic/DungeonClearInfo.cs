/*
 * Data class with playType, chapter, stage, index and clearCount as unsigned ints.
 */
namespace WelriMex.Logic
{
    public class DungeonClearInfo
    {
        public uint playType;
        public uint chapter;
        public uint stage;
        public uint index;
        public uint clearCount;
    }
}
