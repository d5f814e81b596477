/// <summary>
/// An application the game recommends: its name and description as the bank shows them, the web
/// address of its icon, its page in each store, and the gold paid once for downloading it.
/// </summary>
public abstract class RecommendedApplicationBase
{
    public string Name { get; set; }

    public string Description { get; set; }

    public string IconImageWebPath { get; set; }

    public string DownloadPathIos { get; set; }

    public string DownloadPathAndroid { get; set; }

    public string DownloadPathAmazon { get; set; }

    public string DownloadPathSamsung { get; set; }

    /// <summary>
    /// The gold paid for downloading the application.
    /// </summary>
    public double BonusMoney { get; set; }
}
