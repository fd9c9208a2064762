/*
 * Data class with a long startDate plus easy and hard chapter numbers.
 */
namespace WelriMex.Logic
{
    public class BattleWeekDataResult
    {
        public long startDate;
        public uint easyChapter;
        public uint hardChapter;
    }
}
