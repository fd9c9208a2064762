/*
 * Holds a chapter and a stage, both unsigned 32-bit values.
 */
namespace WelriMex.Logic
{
    public class GuildRaidRewardRequest
    {
        public uint chapter;
        public uint stage;
    }
}
