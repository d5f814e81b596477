namespace Assets.Scripts.World.Players.PilotData
{
	/// <summary>
	/// The pilot's last tournament and the stake he paid for it (0 once paid out or refunded), kept in
	/// per-pilot PlayerPrefs keys as his money is; and whether he owns no helicopter.
	/// </summary>
	public partial class PilotData
	{
		private const string KeyLastTournamentId = "LastTournamentIdForPilot_";
		private const string KeyLastTournamentCost = "LastTournamentCostForPilot_";

		public int LastTournamentId
		{
			get { return PlayerPrefsHelper.GetInt(KeyLastTournamentId + Name, 0); }
			set { PlayerPrefsHelper.SetInt(KeyLastTournamentId + Name, value); }
		}

		public int LastTournamentCost
		{
			get { return PlayerPrefsHelper.GetInt(KeyLastTournamentCost + Name, 0); }
			set { PlayerPrefsHelper.SetInt(KeyLastTournamentCost + Name, value); }
		}

		public bool NoHelicopters
		{
			get { return HelicopterModelTypes.Length == 0; }
		}
	}
}
