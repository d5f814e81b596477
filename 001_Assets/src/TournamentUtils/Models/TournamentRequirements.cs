namespace TournamentUtils.Models
{
	/// <summary>
	/// What a pilot needs to take part: each bound is optional (null is no bound). Price is the stake
	/// in gold, paid at registration.
	/// </summary>
	public class TournamentRequirements
	{
		public int? HelicopterModelType { get; set; }

		public bool? IsHelicopterTestDrive { get; set; }

		public int? MinExperience { get; set; }

		public int? MaxExperience { get; set; }

		public int? MinFlightTime { get; set; }

		public int? MaxFlightTime { get; set; }

		public decimal? Price { get; set; }
	}
}
