using System;
using System.Collections.Generic;

namespace TournamentUtils.Models
{
	/// <summary>
	/// One game of a tournament, as the tournament service sends it.
	/// </summary>
	public class TournamentGame
	{
		public int Id { get; set; }

		public int TournamentId { get; set; }

		/// <summary>
		/// The round: 0 is the final, 1 the semifinal, ... 5 the qualifying round.
		/// </summary>
		public int RoundLevel { get; set; }

		public TournamentGameStatus Status { get; set; }

		/// <summary>
		/// When the game starts, in UTC.
		/// </summary>
		public DateTime StartTime { get; set; }

		/// <summary>
		/// The game's length in seconds (the round's timer).
		/// </summary>
		public int Duration { get; set; }

		public List<TournamentPlayer> Players { get; set; }

		/// <summary>
		/// The players' results once the game is over (PlayersRating fills them).
		/// </summary>
		public List<TournamentGameResult> Results { get; set; }

		/// <summary>
		/// The server the game is played on; null until the service has given one.
		/// </summary>
		public TournamentServer Server { get; set; }

		/// <summary>
		/// The results as the service's StoreGameResults takes them: a JSON list.
		/// </summary>
		public string SerializeResults()
		{
			return JsonUtils.SerializeToJson(Results);
		}
	}
}
