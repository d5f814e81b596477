/// <summary>
/// The loader of the PC edition: the game may load once the best server region is known
/// (CheckBestServer).
/// </summary>
public static class PcLoader
{
    public static bool CanLoadGame { get; set; }
}
