using System;

namespace Elnolin
{
    /// <summary>
    /// Static helpers for time conversion.
    /// </summary>
    public static class UnixEpocTime
    {
        private static readonly DateTime UnixBaseTime;

        /// <summary>
        /// Create a new timestamp counted in seconds from 1.1.1970 GMT +0.
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long ToUnixTimeStamp(DateTime dateTime)
        {
            // ToUniversalTime treats Unspecified kind as local; fractions of a second are
            // truncated toward zero.
            return (long)(dateTime.ToUniversalTime() - UnixBaseTime).TotalSeconds;
        }

        /// <summary>
        /// Parse a timestamp to a DateTime instance.
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static bool TryParseTimeStamp(string timeStamp, out DateTime dateTime)
        {
            dateTime = DateTime.MinValue;
            long dateTimeValue;
            if (!long.TryParse(timeStamp, out dateTimeValue)) return false;
            // Keeps AddSeconds from throwing; the lowest accepted value is -62135596800.
            if (dateTimeValue < (DateTime.MinValue - UnixBaseTime).TotalSeconds || dateTimeValue > (DateTime.MaxValue - UnixBaseTime).TotalSeconds) return false;
            dateTime = UnixBaseTime.AddSeconds(dateTimeValue);
            return true;
        }

        /// <summary>
        /// Parse a timestamp to a DateTime instance.
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        public static DateTime ToDateTime(long timeStamp)
        {
            // Out-of-range values make AddSeconds throw ArgumentOutOfRangeException here.
            return UnixBaseTime.AddSeconds(timeStamp);
        }

        static UnixEpocTime()
        {
            // Utc kind makes every returned DateTime carry UTC kind.
            UnixBaseTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        }
    }
}
