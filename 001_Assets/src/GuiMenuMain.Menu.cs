using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The main menu's screen: on the icon slider, an icon for each menu screen of the game, which
/// opens it, and the exit, which quits the game; the tournament button, the logo, the news and
/// the daily bonus. Each time it starts, the game pings its backend once
/// (NetworkManager.CheckInternetAvailability: internet, prices, then news, bans).
/// </summary>
public static partial class GuiMenuMain
{
    private static readonly GameDialog?[] Dialogs = { GameDialog.Profile, GameDialog.Helicopter, GameDialog.ChooseMission, GameDialog.Multiplayer, GameDialog.GameCenter, GameDialog.Info, null };

    private static readonly string[] Icons = { GuiMenuTexture.TextureProfileIcon, GuiMenuTexture.TextureHangarIcon, GuiMenuTexture.TextureMissionsDropUpIcon, GuiMenuTexture.TextureMultiplayerIcon, GuiMenuTexture.TextureGameCenterIcon, GuiMenuTexture.TextureInstructionsIcon, GuiMenuTexture.TextureExitIcon };

    private static readonly LocalizationKey[] Labels = { LocalizationKey.Profile, LocalizationKey.Hangar, LocalizationKey.Missions, LocalizationKey.Multiplayer, LocalizationKey.Friends, LocalizationKey.Instructions, LocalizationKey.Quit };

    public static void Awake()
    {
        IsEnterKeyPressed = false;
        GuiMenuCommon.SliderForIcons.Reset();
        NetworkManager.CheckInternetAvailability(0);
        CheckDailyBonus();
    }

    public static void OnGui()
    {
        DrawLogoAndNews();
        GuiMenuCommon.BeginIconSlider(Dialogs.Length);
        for (int i = 0; i < Dialogs.Length; i++)
        {
            GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures[Icons[i]], LocalizationManager.ToLocalizedString(Labels[i]).ToUpper(), OnDialogClick, new object[] { Dialogs[i] }, i, Dialogs.Length, false, false, true, 1f, true, 0, true);
        }
        GuiMenuCommon.SliderForIcons.EndSlider();

        DrawTournamentButton();
        DailyBonusHelper.OnGui();
    }

    /// <summary>
    /// With no pilot yet, every screen waits for one: the profile screen opens, where one is made.
    /// The exit's icon has no dialog: it quits the game.
    /// </summary>
    private static void OnDialogClick(object[] parameters)
    {
        if (parameters[0] == null)
        {
            Application.Quit();
            return;
        }

        GuiMenuCommon.Click.OnNextDialogClick(Profile.NoPilots ? GameDialog.Profile : (GameDialog)parameters[0], 0f);
    }
}
