/*
 * Wraps a list of MissionInfo entries in missionList, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class MissionDataResult
    {
        public List<MissionInfo> missionList;
    }
}
