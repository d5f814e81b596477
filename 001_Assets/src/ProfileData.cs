/// <summary>
/// The profile's own settings, shared by all pilots.
/// </summary>
public class ProfileData
{
	public Language Language { get; set; }
}
