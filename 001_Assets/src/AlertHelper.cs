using System.Collections.Generic;

/// <summary>
/// Messages to the player. A notification is a short text that the menus show for a while; here
/// it is kept in Notifications in the order given, for the screen that shows them; alert windows in
/// AlertWindows. Only the members the economy and the web services call are here yet.
/// </summary>
public static class AlertHelper
{
    private static readonly List<string> notifications = new List<string>();

    private static readonly List<KeyValuePair<string, string>> alertWindows = new List<KeyValuePair<string, string>>();

    public static List<string> Notifications
    {
        get { return notifications; }
    }

    /// <summary>
    /// The alert windows to show, each a title and its text, in the order given.
    /// </summary>
    public static List<KeyValuePair<string, string>> AlertWindows
    {
        get { return alertWindows; }
    }

    /// <summary>
    /// A notification; how long and how it is shown (hidden after secondsToShow when hideByTime,
    /// with an Ok button when withOkButton) is for the screen that draws it.
    /// </summary>
    public static void AddNotification(string text, bool hideByTime = false, float secondsToShow = 0f, bool withOkButton = false)
    {
        notifications.Add(text);
    }

    /// <summary>
    /// A window with a title and a text that the player closes.
    /// </summary>
    public static void AddAlertWindow(string title, string text)
    {
        alertWindows.Add(new KeyValuePair<string, string>(title, text));
    }
}
