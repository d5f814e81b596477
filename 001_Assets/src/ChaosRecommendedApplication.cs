/*
 * Describes one recommended app that has a cached icon file, a store link for each platform and a
 * one-time gold bonus. FilePath is built from the icon's web path and the app name, and it is
 * shared by the existing-file check, the lazy icon load and the download start.
 * StartLoadingFileFromWebToDisk fetches the icon only when the file is missing. Icon reads that
 * file on first access. Download opens the platform's store link and grants the bonus the first
 * time it is called for this name.
 */
using Irrelevant.Assets.Scripts.Multiplayer.Network;
using UnityEngine;
using UnityUtils;

/// <summary>
/// Specific class with custom data.
/// </summary>
public class ChaosRecommendedApplication : RecommendedApplicationBase
{
    private Texture2D icon;

    /// <summary>
    /// Full path to icon file.
    /// </summary>
    public string FilePath
    {
        get
        {
            return RecommendedApplicationsHelper.GetFullFilePathWithNameAndExtension(IconImageWebPath, Name);
        }
    }

    /// <summary>
    /// Already loaded icon from disk.
    /// </summary>
    public Texture2D Icon
    {
        get
        {
            // The texture is loaded at most once; until the file exists, the getter returns null.
            if (icon == null && IsImageLoadedToDisk)
            {
                try
                {
                    Debug.Log(FilePath);
                    byte[] bytes = FileWrapper.ReadAllBytes(FilePath);
                    // LoadImage resizes the 100x100 placeholder to the image's real size.
                    icon = new Texture2D(100, 100);
                    icon.LoadImage(bytes);
                }
                catch (System.Exception ex)
                {
                    Debug.Log(ex.GetBaseException().Message);
                    try
                    {
                        // A file that fails to load is deleted, so IsImageLoadedToDisk turns false
                        // and the next StartLoadingFileFromWebToDisk call downloads it again.
                        FileWrapper.Delete(FilePath);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            return icon;
        }
    }

    public bool IsDownloaded
    {
        get
        {
            // Names are stored wrapped in pipes, as in "|Name|", so one name does not match inside
            // a longer one.
            return Profile.ProfileData.DownloadedApps.Contains(string.Format("|{0}|", Name));
        }
    }

    /// <summary>
    /// Returns <b>true</b> if image is loaded to disk. Otherwise returns <b>false</b>.
    /// </summary>
    public bool IsImageLoadedToDisk
    {
        get
        {
            return FileWrapper.Exists(FilePath);
        }
    }

    public void Download()
    {
        var downloadPath = string.Empty;

        if (Version.IsIOs)
        {
            downloadPath = DownloadPathIos;
        }
        else if (Version.IsAndroid)
        {
            switch (Version.Device)
            {
                case Device.Kindle:
                    downloadPath = DownloadPathAmazon;
                    break;
                case Device.Samsung:
                    downloadPath = DownloadPathSamsung;
                    break;
                default:
                    downloadPath = DownloadPathAndroid;
                    break;
            }
        }

        // On platforms other than iOS and Android the path stays empty and no link opens, but the
        // bonus below is still granted.
        if (!string.IsNullOrEmpty(downloadPath))
        {
            NetworkManager.OpenUrl(downloadPath);
        }

        // The bonus is granted only once per name, because the name is recorded right after the
        // gold is added.
        if (!IsDownloaded)
        {
            Profile.ProfileData.DownloadedApps += string.Format("|{0}|", Name);
            Profile.Pilot.Gold += (int)BonusMoney;
        }
    }

    public void StartLoadingFileFromWebToDisk()
    {
        if (!IsImageLoadedToDisk)
        {
            NetworkManager.StartLoadingFileFromWebToDisk(IconImageWebPath, FilePath);
        }
    }
}
