using System;
using System.Globalization;

namespace HopNotes.Utils
{
    public class DateTimeUtil
    {
        private static readonly string[] weekShortENames = { "SUN", "MON", "TUE", "WED", "THU", "FRI", "SAT" };

        /// <summary>
        /// "HH:mm:ss" becomes that time of today.
        /// </summary>
        public static DateTime ParseTime(string time)
        {
            return DateTime.ParseExact(time, "HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SUN, MON, TUE, WED, THU, FRI or SAT in every culture, the codes stored in
        /// REMINDERS_TIME.MODE.
        /// </summary>
        public static string GetWeekShortEName(DateTime date)
        {
            return weekShortENames[(int)date.DayOfWeek];
        }

        /// <summary>
        /// 0 for Sunday up to 6 for Saturday.
        /// </summary>
        public static int GetDayOfWeek(DayOfWeek dayOfWeek)
        {
            return (int)dayOfWeek;
        }
    }
}
