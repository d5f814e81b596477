/// <summary>
/// The profile's own settings, shared by all pilots.
/// </summary>
public class ProfileData
{
	public Language Language { get; set; }

	/// <summary>
	/// The edition the player plays: the one of the installed bundle.
	/// </summary>
	public Assets.Scripts.Device.VersionType EffectiveVersionType
	{
		get { return Options.GameVersionTypeByBundle; }
	}
}
