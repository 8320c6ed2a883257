using System;

namespace Utils
{
  /// <summary>
  /// Times stored as int columns, in seconds since 1970-01-01 UTC. Times up to then are stored as 0.
  /// </summary>
  public static class TimeHelper
  {
    private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public static int DateTimeToInt(DateTime value)
    {
      if (value <= Epoch)
      {
        return 0;
      }
      return (int)(value.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static DateTime DateTimeFromInt(int seconds)
    {
      return Epoch.AddSeconds(seconds).ToLocalTime();
    }
  }
}
