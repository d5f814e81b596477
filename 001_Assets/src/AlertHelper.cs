using System.Collections.Generic;

/// <summary>
/// Messages to the player. A notification is a short text that the menus show for a while; here
/// it is kept in Notifications in the order given, for the screen that shows them. Only the
/// members the economy calls are here yet.
/// </summary>
public static class AlertHelper
{
    private static readonly List<string> notifications = new List<string>();

    public static List<string> Notifications
    {
        get { return notifications; }
    }

    public static void AddNotification(string text)
    {
        notifications.Add(text);
    }

    /// <summary>
    /// The form with the display options the menus pass (the how-long and how-shown arguments); the text is kept as with one argument.
    /// </summary>
    public static void AddNotification(string text, bool isTop, float duration, bool isImportant)
    {
        AddNotification(text);
    }
}
