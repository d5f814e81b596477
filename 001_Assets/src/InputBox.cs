using Assets.Scripts.Localization;
using UnityEngine;

/// <summary>
/// A window that asks the player for one line of text (a pilot's name): a caption, a hint, the
/// text (typed into a text field, or on a phone through the menu's own keys, which call AddChar),
/// an Ok button and, when there is a cancel callback, Cancel. Return is Ok too. The flag
/// doNotUseRandomPickPilots is kept as given: the game ships no list of names to pick from.
/// </summary>
public class InputBox
{
    private const string ControlName = "InputBox";

    private readonly string caption;
    private readonly string hint;
    private readonly int maxLength;
    private readonly string okText;
    private readonly Delegates.DelegateWithManyParameters onOk;
    private readonly object[] okParameters;
    private readonly Delegates.DelegateWithManyParameters onCancel;
    private readonly object[] cancelParameters;
    private readonly bool doNotUseRandomPickPilots;

    public InputBox(string text, string caption, string hint, int maxLength, string okText, Delegates.DelegateWithManyParameters onOk, object[] okParameters, Delegates.DelegateWithManyParameters onCancel, object[] cancelParameters, bool doNotUseRandomPickPilots)
    {
        Text = text ?? string.Empty;
        this.caption = caption;
        this.hint = hint;
        this.maxLength = maxLength;
        this.okText = okText;
        this.onOk = onOk;
        this.okParameters = okParameters;
        this.onCancel = onCancel;
        this.cancelParameters = cancelParameters;
        this.doNotUseRandomPickPilots = doNotUseRandomPickPilots;
    }

    public string Text { get; private set; }

    public void AddChar(char ch)
    {
        if (ch == '\b')
        {
            Text = Text.Length > 0 ? Text.Substring(0, Text.Length - 1) : Text;
        }
        else if (Text.Length < maxLength)
        {
            Text += ch;
        }
    }

    public void HideKeyboard()
    {
        IphoneKeyboardHelper.HideKeyboard();
    }

    public void OnGui()
    {
        const int left = 280;
        const int top = 200;
        GUI.Box(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 400, 220), string.Empty);
        GUIStyle labelStyle = StyleHelper.LabelStyle;
        labelStyle.alignment = TextAnchor.MiddleCenter;
        LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 10, 400, 40), caption, labelStyle);
        LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 50, 400, 30), hint, labelStyle);

        Rect textRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 40, top + 90, 320, 40);
        if (Version.IsMobileOs)
        {
            GUI.Box(textRect, Text);
        }
        else
        {
            GUI.SetNextControlName(ControlName);
            Text = GUI.TextField(textRect, Text, maxLength);
            GUI.FocusControl(ControlName);
        }

        bool hasCancel = onCancel != null;
        Rect okRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, hasCancel ? left + 210 : left + 125, top + 150, 150, 50);
        GUI.Box(okRect, okText);
        bool isOk = ButtonHelper.Button(okRect, onOk, okParameters);
        if (!isOk && Input.GetKeyDown(KeyCode.Return) && onOk != null)
        {
            onOk(okParameters);
        }

        if (hasCancel)
        {
            Rect cancelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 40, top + 150, 150, 50);
            GUI.Box(cancelRect, LocalizationManager.ToLocalizedString(LocalizationKey.Cancel));
            ButtonHelper.Button(cancelRect, onCancel, cancelParameters);
        }
    }
}
