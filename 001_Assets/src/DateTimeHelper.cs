using System;
using System.Globalization;

/// <summary>
/// Dates as they are kept in saved data: a round-trip text in the invariant culture.
/// </summary>
public static class DateTimeHelper
{
    public static string DateTimeToString(DateTime dateTime)
    {
        return dateTime.ToString("o", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Text that does not parse gives defaultValue.
    /// </summary>
    public static DateTime StringToDateTime(string text, DateTime defaultValue)
    {
        DateTime result;
        if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out result))
        {
            return result;
        }

        return defaultValue;
    }
}
