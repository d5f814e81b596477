namespace TournamentUtils.Models
{
	/// <summary>
	/// The region whose tournaments a player sees; Test is the one of the desktop builds. Europe
	/// is another name of EU.
	/// </summary>
	public enum Region
	{
		Test,
		US,
		EU,
		Europe = EU
	}
}
