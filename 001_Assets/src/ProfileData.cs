/// <summary>
/// The profile's own settings, shared by all pilots.
/// </summary>
public class ProfileData
{
	private const string KeyDownloadedApps = "DownloadedApps";
	private const string KeyGameCenterName = "GameCenterName";

	/// <summary>
	/// The language of the texts: the one the settings keep (Player.Settings.Language).
	/// </summary>
	public Language Language
	{
		get { return Player.Settings.Language; }
		set { Player.Settings.Language = value; }
	}

	/// <summary>
	/// The recommended applications whose download bonus was paid, each name between '|'; kept in
	/// PlayerPrefs, so a bonus is paid once on this device.
	/// </summary>
	public string DownloadedApps
	{
		get { return PlayerPrefsHelper.GetString(KeyDownloadedApps); }
		set { PlayerPrefsHelper.SetString(KeyDownloadedApps, value); }
	}

	/// <summary>
	/// The multiplayer cloud region the player plays in; his tournaments are of that region.
	/// </summary>
	public CloudServerRegion RegionalServerType { get; set; }

	/// <summary>
	/// The player's name in the game center; the game center starts only when it is set. Kept in
	/// PlayerPrefs, so it is the same after a restart.
	/// </summary>
	public string GameCenterName
	{
		get { return PlayerPrefsHelper.GetString(KeyGameCenterName); }
		set { PlayerPrefsHelper.SetString(KeyGameCenterName, value); }
	}

	/// <summary>
	/// The edition the player plays: the one of the installed bundle.
	/// </summary>
	public Assets.Scripts.Device.VersionType EffectiveVersionType
	{
		get { return Options.GameVersionTypeByBundle; }
	}

	/// <summary>
	/// When the profile was last stored, as shown to the player; kept in the key Player uses.
	/// </summary>
	public string ProfileLastTimeSynchronized
	{
		get { return Player.AllPilots.ProfileLastTimeSynchronized; }
		set { Player.AllPilots.ProfileLastTimeSynchronized = value; }
	}
}
