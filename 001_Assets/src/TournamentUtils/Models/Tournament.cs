using System;
using System.Collections.Generic;

namespace TournamentUtils.Models
{
	/// <summary>
	/// A tournament as the tournament service sends it: the list replies carry the heading fields,
	/// GetTournamentDetails also its players and games. Dates are UTC.
	/// </summary>
	public class Tournament : JsonBase
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public TournamentStatus Status { get; set; }

		public DateTime StartTime { get; set; }

		public DateTime RegistrationTillTime { get; set; }

		/// <summary>
		/// 0 when the tournament takes any number of players.
		/// </summary>
		public int MaxPlayers { get; set; }

		/// <summary>
		/// Null for a tournament open to every region.
		/// </summary>
		public Region? Region { get; set; }

		public TournamentRequirements Requirements { get; set; }

		public List<TournamentPlayer> Players { get; set; }

		public List<TournamentGame> Games { get; set; }
	}
}
