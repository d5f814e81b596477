using TournamentUtils.Models;

/// <summary>
/// A game server started on its own for one tournament game (a dedicated server): it plays that
/// game, records it and stores the results. On a player's device there is none: TournamentGame
/// stays null.
/// </summary>
public static class AutoLoadedServer
{
	public static TournamentGame TournamentGame { get; set; }

	public static bool IsAutoLoadedServer
	{
		get { return TournamentGame != null; }
	}
}
