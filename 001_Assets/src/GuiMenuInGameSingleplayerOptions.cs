/*
 * Drives the in-game singleplayer pause screen, which shows the options box with five navigation
 * icons. OnGui draws the options box and the icons, or only the video pause buttons while a
 * mission video plays. Update polls the joystick axes and advances the shared slider every frame.
 * When pads are known and no level is loading, Update also moves focus and fires the focused
 * icon's handler through PressedButtonByIndex.
 */
using Assets.Scripts.World.Players;
using static Delegates;
using Irrelevant.Assets.Scripts.GuiMenu;

public static class GuiMenuInGameSingleplayerOptions
{
    #region Static Fields

    /// <summary>
    /// Passed to OptionsBoxHelper on each draw and advanced in Update, even while the video buttons
    /// are shown.
    /// </summary>
    private static readonly GuiMenuSlider slider = new GuiMenuSlider();

    /// <summary>
    /// Joystick focus starts at 1, the Options icon; values 0 to 4 follow the order of the icons in
    /// DrawIcons.
    /// </summary>
    private static int selectedIndex = 1;

    #endregion

    #region Public Methods

    public static void OnGui()
    {
        if (MissionDescriptionVideo.IsVideoPlay)
        {
            GuiMenuInGamePause.DrawButtonsForVideoPause();
        }
        else
        {
            DrawBox();
            DrawIcons();
        }
    }

    public static void Update()
    {
        // Axes are updated every frame, even while a level is loading.
        JoystickAxis.Update();

        if (GuiMenuLoadingLevel.IsShowing == false)
        {
            if (JoystickGameController.IsHasKnowPads)
            {
                GuiMenuJoystick.Update();
                GuiMenuJoystick.JoystickGameControllerPressed(ref selectedIndex, PressedButtonByIndex);
            }
        }

        slider.Update();
    }

    /// <summary>
    /// Each index maps to the same handler as the icon at that position in DrawIcons, so the two
    /// must change together.
    /// </summary>
    private static void PressedButtonByIndex()
    {
        switch (selectedIndex)
        {
            case 0:
                GuiMenuInGamePause.OnSingleplayerResumeClick();
                break;
            case 1:
                GuiMenuInGamePause.OnSingleplayerOptionsClick();
                break;
            case 2:
                GuiMenuInGamePause.OnSingleplayerMissionsClick();
                break;
            case 3:
                GuiMenuInGamePause.OnSingleplayerRestartClick();
                break;
            case 4:
                GuiMenuInGamePause.OnSingleplayerMainMenuClick();
                break;
        }
    }

    /// <summary>
    /// Puts joystick focus back on the Options icon, the same start value the field has.
    /// </summary>
    public static void SetSelectedIndexToDefault()
    {
        selectedIndex = 1;
    }

    #endregion

    #region Methods

    private static void DrawBox()
    {
        OptionsBoxHelper.DrawOptionsBoxInGame(slider);
    }

    private static void DrawIcons()
    {
        var iconIndex = 0;
        var length = 5;

        // With a pad connected, an index above the last icon is pulled back to 4.
        if (selectedIndex > length - 1 && JoystickGameController.IsHasKnowPads)
        {
            selectedIndex = length - 1;
        }

        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconResume"],  Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Resume).ToUpper(), GuiMenuInGamePause.OnSingleplayerResumeClick, iconIndex, length, iconIndex == selectedIndex);
        iconIndex++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconOptions"], Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Options).ToUpper(), GuiMenuInGamePause.OnSingleplayerOptionsClick, iconIndex, length, iconIndex == selectedIndex);
        iconIndex++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconCompaign"], Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Missions).ToUpper(), GuiMenuInGamePause.OnSingleplayerMissionsClick, iconIndex, length, iconIndex == selectedIndex);
        iconIndex++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconRestart"],  Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Restart).ToUpper(), GuiMenuInGamePause.OnSingleplayerRestartClick, iconIndex, length, iconIndex == selectedIndex);
        iconIndex++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.MainMenu).ToUpper(), GuiMenuInGamePause.OnSingleplayerMainMenuClick, iconIndex, length, iconIndex == selectedIndex);
    }
    #endregion
}
