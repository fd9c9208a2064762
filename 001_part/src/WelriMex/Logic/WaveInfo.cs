/*
 * Maps int keys to MonsterInfo entries in a single dictionary field.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class WaveInfo
    {
        public Dictionary<int, MonsterInfo> monsters;
    }
}
