/// <summary>
/// In-game pause dialogs: two singleplayer pages valued 0 and 1, then five multiplayer pages valued
/// 2 to 6.
/// </summary>
public enum GuiMenuInGamePauseDialog
{
    SingleplayerOptions,
    SingleplayerComplete,

    MultiplayerPauseOptions,
    MultiplayerPauseStatistics,
    MultiplayerPauseChat,
    MultiplayerPauseRoundResult,
    MultiplayerPauseWaitForRound,
}
