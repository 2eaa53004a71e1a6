/*
 * Converts between DateTime and whole seconds since the Unix epoch, giving UTC results.
 */
using System;

namespace Typhon.NorneDor.Common
{
  public static class UnixTime
  {
    static UnixTime()
    {
      Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }

    public static long ToUnixTimeStamp(DateTime dateTime)
    {
      var t = (dateTime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));
      // The cast truncates fractional seconds toward zero, so 1.9 seconds after the epoch gives 1.
      return (long)t.TotalSeconds;
    }

    public static bool TryParseTimeStamp(string timeStamp, out DateTime dateTime)
    {
      long seconds;

      // On failure the out value is tick zero in UTC.
      dateTime = new DateTime(0L, DateTimeKind.Utc);

      if (string.IsNullOrEmpty(timeStamp)) return false;
      if (!long.TryParse(timeStamp, out seconds)) return false;

      dateTime = ToDateTime(seconds);
      return true;
    }

    public static DateTime ToDateTime(long timeStamp)
    {
      var t = Epoch + TimeSpan.FromSeconds(timeStamp);
      // Rebuilding from ticks sets the kind to Utc explicitly.
      t = new DateTime(t.Ticks, DateTimeKind.Utc);
      return t;
    }


    private static DateTime Epoch;
  }
}
