using System;

namespace ZalriVia.Geodesy.Rtcm3
{
    /// <summary>
    /// Provides extension methods to calculate a "Julian day" or "Modified Julian Day" from a <see cref="DateTime" />.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Converts the specified Gregorian Calendar <see cref="DateTime" /> to a "Modified Julian Date".
        /// </summary>
        /// <param name="dateTime">A specified <see cref="DateTime" />.</param>
        /// <returns>Modified Julian Date.</returns>
        public static Double ToModifiedJulianDay(this DateTime dateTime)
        {
            // The Modified Julian Day starts 2400000.5 days after the Julian Day epoch. For
            // example, JD 2451545.0 gives MJD 51544.5.
            return dateTime.ToJulianDay() - 2400000.5;
        }

        /// <summary>
        /// Converts the specified Gregorian Calendar <see cref="DateTime" /> to a Julian Date.
        /// </summary>
        /// <param name="cal">A specified <see cref="DateTime" />.</param>
        /// <seealso href="http://en.wikipedia.org/wiki/Julian_day#Calculation" />
        internal static Double ToJulianDay(this DateTime cal)
        {
            // http://en.wikipedia.org/wiki/Julian_day#Calculation
            DateTime universalTime = cal.ToUniversalTime();
            // The DateTime is converted to UTC first, so Local and Unspecified kinds are shifted
            // by the local offset.
            Int32 year = universalTime.Year;
            Int32 month = universalTime.Month;
            Int32 day = universalTime.Day;
            Double worldtime = universalTime.TimeOfDay.TotalHours;

            // Integer division (month - 9) / 7 is -1 for January and February and 0 otherwise. For
            // example, 1 January 2000 at 12:00 UTC gives 2451545.0.
            return 367 * year - Math.Floor(7.0 * (year + Math.Floor((month + 9) / 12.0)) * 0.25) - Math.Floor(3.0 * (Math.Floor((year + (month - 9) / 7) / 100.0) + 1.0) * 0.25) + Math.Floor(275.0 * month / 9.0) + day + 1721028.5 + worldtime / 24.0;
        }
    }
}
