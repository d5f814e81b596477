using System;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// What the main menu shows over its icons: the logo until it has faded out, the news while it is
/// shown (AnimationManager), and the daily bonus on each new day the player comes back: day one
/// to four in silver (DailyBonusMoney), day five in gold, then day one again; a day missed starts over.
/// </summary>
public static partial class GuiMenuMain
{
    private const string KeyDailyBonusDate = "DailyBonusDate";
    private const string KeyDailyBonusDay = "DailyBonusDay";
    private const string DateFormat = "yyyy-MM-dd";

    private static readonly int[] DailyBonusMoney = { 500, 1000, 1500, 2000, 5 };

    private static void DrawLogoAndNews()
    {
        if (!AnimationManager.IsLogoFadedOut)
        {
            Texture logo = GuiMenuManager.Instance.MainMenuTextures[Options.GameVersionTypeByBundle == Assets.Scripts.Device.VersionType.Hd ? GuiMenuTexture.TextureLogoHd : GuiMenuTexture.TextureLogoLite];
            GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 480 - logo.width / 2, 60, logo.width, logo.height, 480, 0), logo);
        }

        if (AnimationManager.IsAkcijaShown)
        {
            GuiMenuCommon.Draw.DrawTextAtTheTopOfTheScreen(GuiMenuTournamentNotification.AkcijaMessage, 0, true);
        }
    }

    /// <summary>
    /// Gives and shows the daily bonus when it is due: the first day only starts the count.
    /// </summary>
    private static void CheckDailyBonus()
    {
        string today = DateTime.Today.ToString(DateFormat);
        string lastDay = PlayerPrefsHelper.GetString(KeyDailyBonusDate);
        if (Profile.NoPilots || lastDay == today)
        {
            return;
        }

        PlayerPrefsHelper.SetString(KeyDailyBonusDate, today);
        if (lastDay != string.Empty)
        {
            int day = lastDay == DateTime.Today.AddDays(-1).ToString(DateFormat) ? (PlayerPrefsHelper.GetInt(KeyDailyBonusDay, -1) + 1) % DailyBonusMoney.Length : 0;
            PlayerPrefsHelper.SetInt(KeyDailyBonusDay, day);
            if (day == DailyBonusMoney.Length - 1)
            {
                Profile.Pilot.Gold += DailyBonusMoney[day];
            }
            else
            {
                Profile.Pilot.Money += DailyBonusMoney[day];
            }

            Profile.SynchronizeWithPlayerPrefs(true);
            DailyBonusHelper.Show(day, DailyBonusMoney[day]);
        }
    }
}
