/*
 * Data class holding a HelperInfo list, which may be null or empty.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class DungeonHelperResult
    {
        public List<HelperInfo> helpers;
    }
}
