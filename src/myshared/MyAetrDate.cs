using System;

namespace myshared
{
    /// <summary>
    /// Date helpers shared by the AETR engine and the program.
    /// </summary>
    public static class MyAetrDate
    {
        /// <summary>
        /// Marks a date that is not known; also the earliest date the pickers allow.
        /// </summary>
        public static readonly DateTime BaseDate = new DateTime(2000, 1, 1);

        /// <summary>
        /// Week 0 starts on the Monday on or before BaseDate. A week runs from Monday 00:00 to
        /// Sunday 24:00.
        /// </summary>
        private static readonly DateTime FirstMonday = BaseDate.AddDays(-(((int)BaseDate.DayOfWeek + 6) % 7));

        /// <summary>
        /// Number of the week, counted from BaseDate, that holds the given wall-clock time.
        /// </summary>
        public static int WeekToBaseUTC(DateTime date)
        {
            return (int)Math.Floor((date.Ticks - FirstMonday.Ticks) / (double)TimeSpan.TicksPerDay / 7);
        }

        /// <summary>
        /// Number of the week that holds the UTC time date in the time zone (null means the local
        /// one).
        /// </summary>
        public static int WeekToBase(DateTime date, TimeZoneInfo zone)
        {
            return WeekToBaseUTC(TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(date, DateTimeKind.Utc), zone ?? TimeZoneInfo.Local));
        }

        /// <summary>
        /// UTC time at which week noweek ends (the next Monday 00:00 in the time zone, null means
        /// the local one).
        /// </summary>
        public static DateTime EndOfWeekDate(int noweek, TimeZoneInfo zone)
        {
            zone = zone ?? TimeZoneInfo.Local;
            DateTime end = FirstMonday.AddDays(7 * (noweek + 1));
            // A clock change that skips midnight moves the end to the first valid hour.
            while (zone.IsInvalidTime(end))
                end = end.AddHours(1);
            return TimeZoneInfo.ConvertTimeToUtc(end, zone);
        }
    }
}
