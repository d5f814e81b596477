/*
 * Draws the main menu's tournament button in the top right corner and handles its click. The
 * button is drawn first, then its caption, then the status icon and the time-left line below it,
 * and the click area is laid over the whole rect last. The status comes from
 * GuiMenuTournamentNotification and is turned into a texture key, where null means no icon. A
 * click either sends a player with no pilot to the profile screen or toggles GuiTournamentMain.
 */
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The main menu's tournament button, at the top right: it opens the tournament screen, or closes
/// it when shown. The notification's status icon (GuiMenuTournamentNotification) sits on it, and
/// the time left to the start of the tournament under it.
/// </summary>
public static partial class GuiMenuMain
{
    private const int TournamentButtonMargin = 20;

    private static void DrawTournamentButton()
    {
        Texture button = GuiMenuManager.Instance.MainMenuTextures[GuiMenuTexture.TextureTournamentButton];
        // The left edge is the default width minus the margin and the texture's width, so the
        // button's right edge sits one margin in from the right of the screen and one margin down
        // from the top.
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, DeviceMultipliers.DefaultWidth - TournamentButtonMargin - button.width, TournamentButtonMargin, button.width, button.height, -1, -1);
        GUI.DrawTexture(rect, button);
        // The caption takes a band half the button's height directly under the button.
        GUI.Label(new Rect(rect.x, rect.yMax, rect.width, rect.height / 2), LocalizationManager.ToLocalizedString(LocalizationKey.Tournament).ToUpper(), GuiMenuManager.Instance.LabelStyle);
        string icon = GetTournamentStatusIcon(GuiMenuTournamentNotification.TournamentStatusToDraw);
        if (icon != null)
        {
            // The icon fills the button's top right quarter: it starts halfway across the button
            // and is half as wide and half as tall.
            GUI.DrawTexture(new Rect(rect.xMax - rect.width / 2, rect.y, rect.width / 2, rect.height / 2), GuiMenuManager.Instance.MainMenuTextures[icon]);
        }
        // The time-left text goes in the next half-height band under the caption, and only when
        // there is text to show.
        if (!string.IsNullOrEmpty(GuiMenuTournamentNotification.TournamentTimeLeft))
        {
            GUI.Label(new Rect(rect.x, rect.yMax + rect.height / 2, rect.width, rect.height / 2), GuiMenuTournamentNotification.TournamentTimeLeft, GuiMenuManager.Instance.LabelStyle);
        }
        // Registered after the drawing, over the button's rect only; the caption and time lines
        // under it are not clickable.
        ButtonHelper.Button(rect, OnTournamentClick);
    }

    private static string GetTournamentStatusIcon(GuiMenuTournamentNotification.TournamentStatus status)
    {
        switch (status)
        {
            case GuiMenuTournamentNotification.TournamentStatus.New:
                return GuiMenuTexture.TextureTournamentStatusIconNew;
            case GuiMenuTournamentNotification.TournamentStatus.CanRegister:
                return GuiMenuTexture.TextureTournamentStatusIconReg;
            case GuiMenuTournamentNotification.TournamentStatus.Anounced:
                return GuiMenuTexture.TextureTournamentStatusIconAnons;
            case GuiMenuTournamentNotification.TournamentStatus.Playing:
                return GuiMenuTexture.TextureTournamentStatusIconBegin;
            case GuiMenuTournamentNotification.TournamentStatus.Finished:
                return GuiMenuTexture.TextureTournamentStatusIconFinish;
            default:
                // Any other status gets no texture key, and DrawTournamentButton then draws no
                // icon.
                return null;
        }
    }

    /// <summary>
    /// With no pilot yet, the profile screen opens, where one is made.
    /// </summary>
    private static void OnTournamentClick()
    {
        if (Profile.NoPilots)
        {
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Profile, 0f);
        }
        else if (GuiTournamentMain.IsShown)
        {
            GuiTournamentMain.Hide();
        }
        else
        {
            GuiTournamentMain.Show();
        }
    }
}
