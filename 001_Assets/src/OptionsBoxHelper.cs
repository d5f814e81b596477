using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// The game's settings box as the pause screen draws it over the paused game: the small window
/// headed Options, with the settings that can change while playing (Player.Settings) as sliders in
/// a scrolled area: sound and music volume, and on a mobile device the tilt sensitivities.
/// </summary>
public static class OptionsBoxHelper
{
    private const int BoxTop = 116;
    private const int BoxWidth = 650;
    private const int RowHeight = 100;
    private const int VisibleRows = 2;

    /// <summary>
    /// How far the box scrolls in a second with the stick pushed all the way.
    /// </summary>
    private const float StickScrollSpeed = 300f;

    public static void DrawOptionsBoxInGame(GuiMenuSlider slider)
    {
        GuiMenuCommon.Draw.DrawBorderLine(true);
        GuiMenuCommon.Draw.DrawNavigationLine();
        GuiMenuCommon.Draw.DrawZebra();
        GuiMenuCommon.Draw.DrawMainWindowSmall(LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper(), true);

        // Once a frame (at the repaint) the stick moves the box: pushed up, it shows the rows above.
        if (Event.current.type == EventType.Repaint && JoystickAxis.Vertical != 0f)
        {
            slider.ScrollPositionY -= (int)(JoystickAxis.Vertical * StickScrollSpeed * Time.deltaTime);
        }

        var left = Consts.MainWindowSmallLeft + 30;
        var rows = Version.IsMobileOs ? 4 : 2;
        slider.BeginSlider(left, BoxTop, BoxWidth, RowHeight * VisibleRows, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, 0, 0, BoxWidth, RowHeight * rows);

        var volume = Player.Settings.SoundVolume;
        GuiMenuCommon.Draw.DrawSlider(0, 0, LocalizationManager.ToLocalizedString(LocalizationKey.Sound), GetPercentString(volume), ref volume, 0f, 1f, true, false);
        if (volume != Player.Settings.SoundVolume)
        {
            Player.Settings.SoundVolume = volume;
        }

        volume = Player.Settings.MusicVolume;
        GuiMenuCommon.Draw.DrawSlider(0, RowHeight, LocalizationManager.ToLocalizedString(LocalizationKey.Music), GetPercentString(volume), ref volume, 0f, 1f, true, false);
        if (volume != Player.Settings.MusicVolume)
        {
            Player.Settings.MusicVolume = volume;
        }

        if (Version.IsMobileOs)
        {
            var sensitivity = Player.Settings.AccelerometerHorizontalSensitivity;
            GuiMenuCommon.Draw.DrawSlider(0, RowHeight * 2, LocalizationManager.ToLocalizedString(LocalizationKey.AccelerometerHorizontalSensitivity), sensitivity.ToString("0.0"), ref sensitivity, 1f, 8f, true, false);
            if (sensitivity != Player.Settings.AccelerometerHorizontalSensitivity)
            {
                Player.Settings.AccelerometerHorizontalSensitivity = sensitivity;
            }

            sensitivity = Player.Settings.AccelerometerVerticalSensitivity;
            GuiMenuCommon.Draw.DrawSlider(0, RowHeight * 3, LocalizationManager.ToLocalizedString(LocalizationKey.AccelerometerVerticalSensitivity), sensitivity.ToString("0.0"), ref sensitivity, 1f, 8f, true, false);
            if (sensitivity != Player.Settings.AccelerometerVerticalSensitivity)
            {
                Player.Settings.AccelerometerVerticalSensitivity = sensitivity;
            }
        }

        slider.EndSlider();
        slider.DrawVerticalScrollBar(left + BoxWidth, BoxTop, RowHeight * VisibleRows, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
    }

    /// <summary>
    /// A volume from 0 to 1 as a whole percentage, e.g. 0.5 as 50%.
    /// </summary>
    private static string GetPercentString(float volume)
    {
        return string.Format("{0}%", Mathf.RoundToInt(volume * 100));
    }
}
