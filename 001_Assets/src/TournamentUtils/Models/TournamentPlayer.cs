namespace TournamentUtils.Models
{
	/// <summary>
	/// A player registered for a tournament game: Id is his id in the game (the rating's key),
	/// UserId his profile's user id.
	/// </summary>
	public class TournamentPlayer
	{
		public int Id { get; set; }

		public int UserId { get; set; }

		public string PilotName { get; set; }
	}
}
