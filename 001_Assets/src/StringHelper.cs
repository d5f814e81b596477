using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// Checks and clean-ups of what the player types for signing in.
/// </summary>
public static class StringHelper
{
    private const int MinPasswordLength = 6;

    public static bool IsValidMail(string mail)
    {
        return !string.IsNullOrEmpty(mail) && Regex.IsMatch(mail, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
    }

    public static bool IsValidPassword(string password)
    {
        return !string.IsNullOrEmpty(password) && password.Length >= MinPasswordLength;
    }

    /// <summary>
    /// The text without spaces and, when latinOnly, without characters outside printable ASCII.
    /// </summary>
    public static string ProcessString(string text, bool latinOnly)
    {
        return new string((text ?? string.Empty).Where(c => !char.IsWhiteSpace(c) && (!latinOnly || (c > ' ' && c < 127))).ToArray());
    }

    /// <summary>
    /// An e-mail address as typed, cleaned as ProcessString does, in lower case.
    /// </summary>
    public static string ProcessEmailString(string text, bool latinOnly)
    {
        return ProcessString(text, latinOnly).ToLowerInvariant();
    }
}
