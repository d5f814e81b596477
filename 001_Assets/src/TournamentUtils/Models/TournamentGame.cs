namespace TournamentUtils.Models
{
	/// <summary>
	/// One game of a tournament, as the tournament service sends it. Only the members the
	/// areas in the build read are here yet.
	/// </summary>
	public class TournamentGame
	{
		/// <summary>
		/// The server the game is played on; null until the service has given one.
		/// </summary>
		public TournamentServer Server { get; set; }
	}
}
