/*
 * Data class with instance id, chapter, stage and a WaveInfo list.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class DungeonInfo
    {
        public ulong instanceId;
        public uint chapter;
        public uint stage;
        public List<WaveInfo> waves;
    }
}
