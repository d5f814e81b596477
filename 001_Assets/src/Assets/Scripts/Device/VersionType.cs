namespace Assets.Scripts.Device
{
	/// <summary>
	/// The edition of the game a bundle carries; 0 is the Lite edition.
	/// </summary>
	public enum VersionType
	{
		Lite = 0,
		Hd = 1
	}
}
