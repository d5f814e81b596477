/// <summary>
/// The in-game dialogs of a single-player game, over the paused game, and of a multiplayer round,
/// over the round going on: Dialog is the one shown (GameContent shows and hides them); OnGui and
/// Update run it. The singleplayer buttons leave the game for the menu or the missions, or play the
/// mission again or the next one.
/// </summary>
public static partial class GuiMenuInGamePause
{
    public static GuiMenuInGamePauseDialog Dialog { get; set; }

    public static void OnGui()
    {
        // An alert (a boost's confirmation) answers over the dialog, which waits under it.
        ButtonHelper.NeedToDrawButton = !AlertHelper.IsActive;
        if (Dialog == GuiMenuInGamePauseDialog.SingleplayerComplete)
        {
            GuiMenuInGameSingleplayerComplete.OnGui();
        }
        else if (Dialog == GuiMenuInGamePauseDialog.SingleplayerOptions)
        {
            OnGuiSingleplayerOptions();
        }
        else if (Dialog == GuiMenuInGamePauseDialog.MultiplayerPauseOptions)
        {
            OnGuiMultiplayerOptions();
        }
        else if (Dialog == GuiMenuInGamePauseDialog.MultiplayerPauseChat)
        {
            OnGuiMultiplayerChat();
        }
        else if (Dialog == GuiMenuInGamePauseDialog.MultiplayerPauseRoundResult)
        {
            OnGuiMultiplayerRoundResult();
        }

        ButtonHelper.NeedToDrawButton = true;
        if (AlertHelper.IsActive)
        {
            AlertHelper.OnGui();
        }
    }

    public static void Update()
    {
        if (Dialog == GuiMenuInGamePauseDialog.SingleplayerComplete)
        {
            GuiMenuInGameSingleplayerComplete.Update();
        }
        else if (Dialog == GuiMenuInGamePauseDialog.SingleplayerOptions)
        {
            UpdateSingleplayerOptions();
        }
    }

    public static void OnSingleplayerMainMenuClick()
    {
        GameContent.Instance.HidePausedDialog();
        PlayerFactory.GoToMenu();
    }

    public static void OnSingleplayerMissionsClick()
    {
        GameContent.Instance.HidePausedDialog();
        PlayerFactory.GoToChooseMission();
    }

    /// <summary>
    /// A tournament game's replay ends in the menu, which opens on the tournaments.
    /// </summary>
    public static void OnSingleplayerReturnToTournamentsClick()
    {
        CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake = true;
        OnSingleplayerMainMenuClick();
    }

    public static void OnSingleplayerRestartClick()
    {
        GameContent.Instance.HidePausedDialog();
        Play(PlayerFactory.MissionDescription);
    }

    public static void OnSingleplayerPlayNextClick()
    {
        GameContent.Instance.HidePausedDialog();
        Play(MissionManager.Instance.GetNextMission(PlayerFactory.MissionDescription));
    }

    private static void Play(MissionDescriptionBase missionDescription)
    {
        if (PlayerFactory.IsTrainingLoaded)
        {
            PlayerFactory.LoadTraining(missionDescription);
        }
        else
        {
            PlayerFactory.LoadMission(missionDescription, GameType.Mission);
        }
    }

    static partial void OnGuiSingleplayerOptions();

    static partial void UpdateSingleplayerOptions();
}
