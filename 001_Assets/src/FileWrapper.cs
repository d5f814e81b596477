using System.IO;

/// <summary>
/// The files the game keeps on the device (receipts and purchases waiting to be sent, pictures).
/// </summary>
public static class FileWrapper
{
	public static bool Exists(string path)
	{
		return File.Exists(path);
	}

	public static byte[] ReadAllBytes(string path)
	{
		return File.ReadAllBytes(path);
	}

	public static void WriteAllBytes(string path, byte[] bytes)
	{
		File.WriteAllBytes(path, bytes);
	}

	public static System.DateTime GetCreationTimeUtc(string path)
	{
		return File.GetCreationTimeUtc(path);
	}

	public static void Delete(string path)
	{
		File.Delete(path);
	}
}
