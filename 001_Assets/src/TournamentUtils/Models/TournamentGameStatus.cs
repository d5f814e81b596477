namespace TournamentUtils.Models
{
	/// <summary>
	/// The stage of a tournament game. The screens name the stages several ways; each other name is
	/// the same value: scheduled (Active), being played (Pending, Runned), over (Completed).
	/// </summary>
	public enum TournamentGameStatus
	{
		Announced,
		Started,
		Finished,
		Active = Announced,
		Pending = Started,
		Runned = Started,
		Completed = Finished
	}
}
