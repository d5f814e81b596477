namespace TournamentUtils.Models
{
	/// <summary>
	/// The stage of a tournament. The screens name the stages several ways; each other name is the
	/// same value: registration open (Pending, Incomplete), under way (InProgress, Runned), done
	/// (Completed, Closed, Finished).
	/// </summary>
	public enum TournamentStatus
	{
		Registration,
		Active,
		Complete,
		Canceled,
		Pending = Registration,
		Incomplete = Registration,
		InProgress = Active,
		Runned = Active,
		Completed = Complete,
		Closed = Complete,
		Finished = Complete
	}
}
