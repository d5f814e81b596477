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
}
