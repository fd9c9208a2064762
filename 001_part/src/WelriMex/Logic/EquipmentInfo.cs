/*
 * Holds an int equipId, a uint dataId and a list of EquipmentAbilityInfo entries.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class EquipmentInfo
    {
        public int equipId;
        public uint dataId;
        public List<EquipmentAbilityInfo> ability;
    }
}
