using System.IO;

/// <summary>
/// The folders the game keeps on the device.
/// </summary>
public static class DirectoryWrapper
{
	public static bool Exists(string path)
	{
		return Directory.Exists(path);
	}

	public static void CreateDirectory(string path)
	{
		Directory.CreateDirectory(path);
	}

	public static string[] GetFiles(string path)
	{
		return Directory.GetFiles(path);
	}
}
