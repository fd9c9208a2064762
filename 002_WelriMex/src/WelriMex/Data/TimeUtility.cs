using System;

namespace WelriMex.Data
{
    /// <summary>
    /// Server times are Unix timestamps in seconds (UTC); the game's day starts at its reset hour in
    /// server time, which is UTC plus time_offset hours.
    /// </summary>
    public static class TimeUtility
    {
        private static readonly DateTime m_kUnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime GetTimeFromTimestamp(long timestamp)
        {
            return m_kUnixEpoch.AddSeconds(timestamp);
        }

        public static long GetUnixTimestamp(DateTime time)
        {
            return (long)(time.ToUniversalTime() - m_kUnixEpoch).TotalSeconds;
        }

        /// <summary>
        /// Whole refresh cycles of cycleSeconds passed since lastCheckTime.
        /// </summary>
        public static int CalculateRefreshTimes(DateTime lastCheckTime, int cycleSeconds)
        {
            double passSeconds = (DateTime.UtcNow - lastCheckTime).TotalSeconds;
            return passSeconds <= 0 ? 0 : (int)(passSeconds / cycleSeconds);
        }

        /// <summary>
        /// The latest reset at or before now, in UTC. resetHour counts server-time hours from the start
        /// of the day, or, when it is 24 or more, from the start of the week (Sunday 00:00), so 29 is
        /// a weekly reset on Monday 05:00. For example, daily reset 5 with offset 9 at 19:30 UTC
        /// (04:30 server time) gives 20:00 UTC of the day before.
        /// </summary>
        public static DateTime CalculateLastHourResetTime(DateTime now, int resetHour, int timeOffset)
        {
            DateTime serverNow = now.AddHours(timeOffset);
            int periodDays = resetHour < 24 ? 1 : 7;
            DateTime reset = serverNow.Date.AddDays(periodDays == 7 ? -(int)serverNow.DayOfWeek : 0).AddHours(resetHour);
            while (reset > serverNow)
            {
                reset = reset.AddDays(-periodDays);
            }
            return DateTime.SpecifyKind(reset.AddHours(-timeOffset), DateTimeKind.Utc);
        }
    }
}
