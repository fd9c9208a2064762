/*
 * Holds a 64-bit instanceId plus unsigned clearWave, lastWaveDamage and allDamage values.
 */
namespace WelriMex.Logic
{
    public class GuildRaidClearRequest
    {
        public ulong instanceId;
        public uint clearWave;
        public uint lastWaveDamage;
        public uint allDamage;
    }
}
