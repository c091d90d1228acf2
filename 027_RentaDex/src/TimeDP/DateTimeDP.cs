/*
 * Holds a UTC timestamp with its local-time equivalent, orders instances by UTC time and measures
 * the local time against the current clock.
 */
using System;

namespace RentaDex.TimeDP
{
	public class DateTimeDP : IComparable
	{
		public int CompareTo(object obj)
		{
			DateTimeDP right = (DateTimeDP)obj;
			return utcTime.CompareTo(right.utcTime);
		}

		public DateTimeDP(DateTime utcTime)
		{
			this.utcTime = utcTime;
			// Local time is set only here, so later UtcDateTime writes leave it unchanged.
			LocalDateTime = this.utcTime.ToLocalTime();
		}
		
		private DateTime utcTime;
		public DateTime UtcDateTime 
		{
			get { return utcTime; }
			set { utcTime = value; }
		}

		private DateTime localTime;
		public DateTime LocalDateTime 
		{
			get { return localTime; }
			set { localTime = value; }
		}

		public int NumberOfDaysSince()
		{
			// Days truncates, so 23 hours gives 0.
			int numDays = DateTime.Now.Subtract(localTime).Days;
			return numDays;
		}

		public bool NewDay()
		{
			if (NumberOfDaysSince() > 0)
				return true;

			// Under a full day, a change of calendar day still counts, e.g. 23:00 to 01:00.
			return (DateTime.Now.Day != localTime.Day);
		}
	}
}
