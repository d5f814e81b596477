/// <summary>
/// The player's profile: the settings and data of the whole game and its pilots.
/// </summary>
public static class Profile
{
	private static readonly ProfileData profileData = new ProfileData();

	public static ProfileData ProfileData
	{
		get { return profileData; }
	}

	public static int UserId { get; set; }
}
