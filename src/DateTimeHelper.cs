using System;

public static class DateTimeHelper
{
    /// <summary>
    /// Whole seconds since 1970-01-01 UTC; a local time is converted by its offset.
    /// </summary>
    public static long ConvertDateTimeToUnixTimestamp(DateTime dateTime)
    {
        return new DateTimeOffset(dateTime).ToUnixTimeSeconds();
    }
}
