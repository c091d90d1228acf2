/*
 * Wraps a UTC time and a local copy taken from it at construction. It compares by UTC and offers
 * day checks against the local time.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class DateTimeDP : IComparable
    {
        private DateTime utcTime;
        private DateTime localTime;

        /// <summary>
        /// Orders by UTC only. A null argument throws NullReferenceException, and any other type
        /// throws InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            DateTimeDP ObjectToCompare = (DateTimeDP)obj;

            return utcTime.CompareTo(ObjectToCompare.utcTime);
        }


        public DateTimeDP(DateTime utcTime)
        {
            this.utcTime = utcTime;

            LocalDateTime = this.utcTime.ToLocalTime();
        }

        public DateTime UtcDateTime
        {
            get
            {
                return utcTime;
            }
            // Setting this does not update LocalDateTime, so after construction the two values are
            // kept apart.
            set
            {
                utcTime = value;
            }
        }

        public DateTime LocalDateTime
        {
            get
            {
                return localTime;
            }
            set
            {
                localTime = value;
            }
        }

        /// <summary>
        /// Counts whole days since the local time, truncating toward zero: 23 hours ago gives 0 and
        /// 25 hours ago gives 1. A future time gives zero or a negative count.
        /// </summary>
        public int NumberOfDaysSince()
        {
            TimeSpan since = DateTime.Now - localTime;
            return since.Days;
        }


        /// <summary>
        /// Returns true once a full day has passed, or when the day of the month differs. For
        /// example, 23:00 yesterday compared with 01:00 now gives true even though under a day has
        /// passed.
        /// </summary>
        public bool NewDay()
        {

            if (NumberOfDaysSince() > 0)
            {
                return true;
            }

            return DateTime.Now.Day != localTime.Day;
        }
    }
}
