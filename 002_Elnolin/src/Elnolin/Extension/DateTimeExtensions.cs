/*
 * Extension helpers for DateTime values: picking the latest or earliest of a date plus any number
 * of nullable dates, and moving a value into a requested DateTimeKind, with a nullable overload
 * that passes null through.
 */
using System;

namespace Elnolin.Extension {
    public static class DateTimeExtensions {
        /// <summary>
        /// Null entries are skipped, and a null or empty array returns firstDate. Comparison uses
        /// the clock reading and ignores Kind. Example: Max(d1, null, d3) with d3 after d1 returns
        /// d3.
        /// </summary>
        public static DateTime Max(this DateTime firstDate, params DateTime?[] otherDates) {
            if (otherDates == null) {
                return firstDate;
            }

            var result = firstDate;
            for (var i = 0; i < otherDates.Length; i++) {
                if (otherDates[i] != null && otherDates[i].Value > result) {
                    result = otherDates[i].Value;
                }
            }
            return result;
        }

        //-------------------------------------------------------------

        public static DateTime Min(this DateTime firstDate, params DateTime?[] otherDates) {
            // Follows the same rules as Max, but keeps the earliest date instead.
            if (otherDates == null) {
                return firstDate;
            }

            var result = firstDate;
            for (var i = 0; i < otherDates.Length; i++) {
                if (otherDates[i] != null && otherDates[i].Value < result) {
                    result = otherDates[i].Value;
                }
            }
            return result;
        }

        //-------------------------------------------------------------

        public static DateTime FixDateTimeKind(this DateTime dateTime, DateTimeKind target) {
            // Utc and Local values are converted to the target, which shifts the clock reading.
            // Unspecified values keep their reading and are only relabelled. Any other pair
            // returns the input unchanged, including a same-kind target or an Unspecified target
            // for a Utc or Local value.
            switch (dateTime.Kind) {
                case DateTimeKind.Utc:
                    if (target == DateTimeKind.Local) {
                        return dateTime.ToLocalTime();
                    }
                    break;

                case DateTimeKind.Local:
                    if (target == DateTimeKind.Utc) {
                        return dateTime.ToUniversalTime();
                    }
                    break;

                case DateTimeKind.Unspecified:
                    return DateTime.SpecifyKind(dateTime, target);
            }
            return dateTime;
        }

        //-------------------------------------------------------------

        public static DateTime? FixDateTimeKind(this DateTime? dateTime, DateTimeKind target) {
            // A missing value stays null.
            if (!dateTime.HasValue) {
                return null;
            }

            return FixDateTimeKind(dateTime.Value, target);
        }
    }
}
