namespace TournamentUtils.Models
{
	/// <summary>
	/// The server a tournament game is played on.
	/// </summary>
	public class TournamentServer
	{
	}
}
