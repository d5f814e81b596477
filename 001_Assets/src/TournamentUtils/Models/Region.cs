namespace TournamentUtils.Models
{
	/// <summary>
	/// The region whose tournaments a player sees; Test is the one of the desktop builds.
	/// </summary>
	public enum Region
	{
		Test,
		US,
		EU
	}
}
