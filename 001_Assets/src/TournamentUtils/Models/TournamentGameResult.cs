namespace TournamentUtils.Models
{
	/// <summary>
	/// One player's result in a tournament game: place (1 the best), frags, deaths and the rating
	/// the game ended with.
	/// </summary>
	public class TournamentGameResult
	{
		public int GameId { get; set; }

		public int PlayerId { get; set; }

		public int Place { get; set; }

		public int Frags { get; set; }

		public int Deaths { get; set; }

		public double Rating { get; set; }
	}
}
