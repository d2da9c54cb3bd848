using System;

namespace leash.core.time
{
  /// <summary>
  /// The application's clock. Now is in UTC, so signed request dates need no conversion.
  /// </summary>
  public static class AppTime
  {
    public static DateTime Now
    {
      get { return DateTime.UtcNow; }
    }
  }
}
