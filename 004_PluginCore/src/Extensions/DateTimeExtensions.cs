/*
 * Extension helpers for DateTime: Max and Min pick the extreme of a first date and optional
 * nullable dates, and FixDateTimeKind relabels a value's Kind without shifting its ticks.
 */
using System;

namespace Extensions
{
	public static class DateTimeExtensions
	{
		public static DateTime Max(this DateTime firstDate, params DateTime?[] otherDates)
		{
			DateTime result = firstDate;
			if (otherDates == null)
			{
				return result;
			}
			// Null entries are skipped, so Max(d, null, earlier) returns d; comparison looks at
			// ticks only and ignores Kind.
			foreach (DateTime? date in otherDates)
			{
				if (date.HasValue && date.Value > result)
				{
					result = date.Value;
				}
			}
			return result;
		}

		public static DateTime Min(this DateTime firstDate, params DateTime?[] otherDates)
		{
			DateTime result = firstDate;
			if (otherDates == null)
			{
				return result;
			}
			foreach (DateTime? date in otherDates)
			{
				if (date.HasValue && date.Value < result)
				{
					result = date.Value;
				}
			}
			return result;
		}

		public static DateTime FixDateTimeKind(this DateTime dateTime, DateTimeKind target)
		{
			if (dateTime.Kind != target)
			{
				// Same ticks with a new label: 10:00 Local becomes 10:00 Utc, not a converted
				// time.
				return new DateTime(dateTime.Ticks, target);
			}
			return dateTime;
		}

		public static DateTime? FixDateTimeKind(this DateTime? dateTime, DateTimeKind target)
		{
			if (dateTime == null)
			{
				return null;
			}
			return new DateTime?(dateTime.Value.FixDateTimeKind(target));
		}
	}
}
