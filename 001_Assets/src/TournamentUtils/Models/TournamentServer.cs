namespace TournamentUtils.Models
{
	/// <summary>
	/// The server a tournament game is played on. Nothing in the build reads its fields yet.
	/// </summary>
	public class TournamentServer
	{
	}
}
