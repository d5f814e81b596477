using UnityEngine;

/// <summary>
/// The recommended (cross-promoted) applications. Their files, and the game's other downloaded
/// and queued files, live under one folder in the game's data folder.
/// </summary>
public static class RecommendedApplicationsHelper
{
    public static string GetDirectoryFullPath()
    {
        return string.Format("{0}/RecommendedApplications", Application.persistentDataPath);
    }

    /// <summary>
    /// Where an application's icon is kept: the folder, the application's name and the extension
    /// of the icon's web address ("Chaos" and ".../icon.png" give ".../RecommendedApplications/Chaos.png").
    /// </summary>
    public static string GetFullFilePathWithNameAndExtension(string webPath, string name)
    {
        return string.Format("{0}/{1}{2}", GetDirectoryFullPath(), name, System.IO.Path.GetExtension(webPath ?? string.Empty));
    }

    /// <summary>
    /// Readies the folder that the recommended applications' icons are loaded into.
    /// </summary>
    public static void StartLoadingRecommendedApplications()
    {
        string directoryFullPath = GetDirectoryFullPath();
        if (!DirectoryWrapper.Exists(directoryFullPath))
        {
            DirectoryWrapper.CreateDirectory(directoryFullPath);
        }
    }
}
