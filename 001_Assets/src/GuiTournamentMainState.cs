/// <summary>
/// Seven tournament screen states; None is the zero default and Lobby is 6.
/// </summary>
public enum GuiTournamentMainState
{
    None,
    Loading,
    ActiveTournaments,
    AvailableTournaments,
    HistoryTournaments,
    TournamentInfo,
    Lobby
}
