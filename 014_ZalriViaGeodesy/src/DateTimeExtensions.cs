/*
 * Turns a time into a fractional year, measured in UTC.
 */
using System;

internal static class DateTimeExtensions
{
	internal static double ToDecimalYear(this DateTime value)
	{
		ushort num = 365;
		if (DateTime.IsLeapYear(value.ToUniversalTime().Year))
		{
			num += 1;
		}
		int num2 = num * 86400;
		// Example: 2024-07-01 12:00 UTC gives 2024 + 182/366 + 43200/31622400 ≈ 2024.4986.
		return value.ToUniversalTime().Year + (value.ToUniversalTime().DayOfYear - 1) / (double)num + value.ToUniversalTime().TimeOfDay.TotalSeconds / num2;
	}
}
