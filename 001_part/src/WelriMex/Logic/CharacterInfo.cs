/*
 * Data class pairing a ulong characterId with a uint dataId.
 */
namespace WelriMex.Logic
{
    public class CharacterInfo
    {
        public ulong characterId;
        public uint dataId;
    }
}
