using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Messages to the player. A notification is a short text that the menus show for a while; here
/// it is kept in Notifications in the order given, and the menu driver shows the newest one: for
/// its own secondsToShow when hidden by time, until its Ok when it has one, else for
/// NotificationSeconds. An alert is a window with Ok (and Cancel when asked) over the menu; the
/// first one added is shown first, and while one is shown (IsActive) the menu under it does not
/// answer. Alert windows with a title and a text are alerts with Ok only.
/// </summary>
public static class AlertHelper
{
    public const float NotificationSeconds = 3f;

    public sealed class Alert
    {
        public string Title;
        public string Text;
        public bool CancelButton;
        public Delegates.DelegateWithManyParameters OnOk;
        public object[] Parameters;
        public Delegates.DelegateWithManyParameters OnCancel;
    }

    private static readonly List<string> notifications = new List<string>();

    private static readonly List<Alert> alerts = new List<Alert>();

    private static float notificationHideTime = float.MinValue;

    public static List<string> Notifications
    {
        get { return notifications; }
    }

    /// <summary>
    /// The newest notification while it is shown, else null.
    /// </summary>
    public static string ShownNotification
    {
        get { return notifications.Count > 0 && Time.time < notificationHideTime ? notifications[notifications.Count - 1] : null; }
    }

    /// <summary>
    /// Whether the notification shown waits for its Ok.
    /// </summary>
    public static bool IsNotificationWithOkButton
    {
        get { return notificationHideTime == float.MaxValue; }
    }

    public static bool IsActive
    {
        get { return alerts.Count > 0; }
    }

    /// <summary>
    /// The alert shown now, or null.
    /// </summary>
    public static Alert CurrentAlert
    {
        get { return alerts.Count > 0 ? alerts[0] : null; }
    }

    /// <summary>
    /// On a phone the alert's buttons take touches in a larger region around them.
    /// </summary>
    public static bool NeedToExtendButtonRegion
    {
        get { return Version.IsMobileOs; }
    }

    /// <summary>
    /// A notification, shown until its Ok when withOkButton, for secondsToShow when hideByTime,
    /// else for NotificationSeconds.
    /// </summary>
    public static void AddNotification(string text, bool hideByTime = false, float secondsToShow = 0f, bool withOkButton = false)
    {
        notifications.Add(text);
        notificationHideTime = withOkButton ? float.MaxValue : Time.time + (hideByTime ? secondsToShow : NotificationSeconds);
    }

    /// <summary>
    /// Ok on the notification shown: it is hidden.
    /// </summary>
    public static void OnNotificationOkClick(object[] parameters)
    {
        notificationHideTime = float.MinValue;
    }

    /// <summary>
    /// The alert shown now, drawn as the menus' confirmation window.
    /// </summary>
    public static void OnGui()
    {
        Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawConfirmation(OnOkClick, null, OnCancelClick, null, CurrentAlert.Title, CurrentAlert.Text, false, CurrentAlert.CancelButton);
    }

    /// <summary>
    /// A window with a title and a text that the player closes.
    /// </summary>
    public static void AddAlertWindow(string title, string text)
    {
        alerts.Add(new Alert { Title = title, Text = text });
    }

    /// <summary>
    /// An alert whose Ok calls continueCallBack with the parameters, and whose Cancel, when
    /// cancelButton, calls cancelCallBack.
    /// </summary>
    public static void AddAlert(string title, string text, bool cancelButton = false, Delegates.DelegateWithManyParameters continueCallBack = null, object[] parameters = null, Delegates.DelegateWithManyParameters cancelCallBack = null)
    {
        alerts.Add(new Alert { Title = title, Text = text, CancelButton = cancelButton, OnOk = continueCallBack, Parameters = parameters, OnCancel = cancelCallBack });
    }

    public static void AddAlert(string title, string text, Delegates.DelegateWithManyParameters onClickOk, object[] parameters = null)
    {
        AddAlert(title, text, false, onClickOk, parameters);
    }

    /// <summary>
    /// Closes the alert shown now.
    /// </summary>
    public static void RemoveAlert()
    {
        if (alerts.Count > 0)
        {
            alerts.RemoveAt(0);
        }
    }

    /// <summary>
    /// Ok on the alert shown: it closes, then its callback runs.
    /// </summary>
    public static void OnOkClick(object[] parameters)
    {
        Alert alert = CurrentAlert;
        RemoveAlert();
        if (alert != null && alert.OnOk != null)
        {
            alert.OnOk(alert.Parameters);
        }
    }

    public static void OnCancelClick(object[] parameters)
    {
        Alert alert = CurrentAlert;
        RemoveAlert();
        if (alert != null && alert.OnCancel != null)
        {
            alert.OnCancel(alert.Parameters);
        }
    }
}
