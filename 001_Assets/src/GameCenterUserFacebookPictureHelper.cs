/*
 * Caches Facebook profile pictures per Facebook id. An in-memory dictionary holds one
 * FacebookAvatar per id, and each picture is stored as a file named after the id under
 * persistentDataPath/Facebook. For an id not yet in the checked list, GetIcon resolves the picture
 * URL through FacebookBinding and passes the download to NetworkManager. Whenever the file exists,
 * GetIcon reads it into a texture. The checked list is a pipe-delimited string in
 * ProfileDataLocal.ProfileData.FacebookPictures. AddCheckedPicture, IsPictureChecked and
 * DeleteCheckedPicture share it, and the expiry pass removes old entries from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class GameCenterUserFacebookPictureHelper
{
    /// <summary>
    /// Entries are added on first lookup and never removed in this class, so an avatar's Icon and
    /// loading flag persist for the rest of the process.
    /// </summary>
    private static readonly Dictionary<string, FacebookAvatar> iconsOfUsersWithDeviceIds = new Dictionary<string, FacebookAvatar>();

    private static void OnFacebookUrlLoaded(FacebookAvatar user, string url)
    {
        // An empty URL deletes any cached file for the user, so GetIcon will not go on to read an
        // outdated picture from disk.
        if (string.IsNullOrEmpty(url))
        {
            string filePath = user.GetFilePathAndName();
            if (FileWrapper.Exists(filePath))
                FileWrapper.Delete(filePath);
        }
    }

    public static void DeleteAllExpiredFacebookPictures(int daysToExpire)
    {
        string dirPath = Application.persistentDataPath + "/Facebook";
        if (DirectoryWrapper.Exists(dirPath))
        {
            string[] files = DirectoryWrapper.GetFiles(dirPath);
            foreach (string filePath in files)
            {
                // Age is taken from the creation time. With daysToExpire 7, a file created 8 days
                // ago gives created + 7 days < now, so it counts as expired.
                var lastModificationDateTimeUtc = FileWrapper.GetCreationTimeUtc(filePath);
                if (lastModificationDateTimeUtc + new TimeSpan(daysToExpire, 0, 0, 0) < DateTime.UtcNow)
                {
                    // Only the checked-list entry is removed, keyed by the file name, which is the
                    // Facebook id. The next GetIcon call for that user then requests the picture
                    // again.
                    DeleteCheckedPicture(Path.GetFileNameWithoutExtension(filePath));
                }
            }
        }
    }

    public static string GetFileNameForUser(FacebookAvatar user)
    {
        return user.FacebookUserId;
    }

    public static void AddCheckedPicture(string fileName)
    {
        if (!IsPictureChecked(fileName))
        {
            // Entries are wrapped in pipes so lookups match whole ids. Adding "45" to "|123|"
            // gives "|123||45|", and "|12|" does not match inside it.
            ProfileDataLocal.ProfileData.FacebookPictures += string.Format("|{0}|", fileName);
        }
    }
    
    /// <summary>
    /// Returns the cached texture when it is set. Otherwise it may start a download and then builds
    /// the texture from disk if the file is already there. It can therefore return null while a
    /// download runs, and a later call picks up the file.
    /// </summary>
    private static Texture2D GetIcon(this FacebookAvatar user,
        Action<FacebookAvatar> onFacebookAvatarLoaded = null)
    {
        if (user.Icon == null)
        {
            if (!IsPictureChecked(GetFileNameForUser(user)))
            {
                    // LoadFacebookUrl invokes this callback synchronously, so the download is
                    // started from here before GetFacebookUrl returns.
                    string fbPictureUrl = user.GetFacebookUrl(url =>
                    {
                        LoadFacebookPicture(user, onFacebookAvatarLoaded);
                    });
                    if (!string.IsNullOrEmpty(fbPictureUrl))
                        LoadFacebookPicture(user, onFacebookAvatarLoaded);
            }
            
            if (user.GetIsImageLoadedToDisk())
            {
                try
                {
                    byte[] picBytes = FileWrapper.ReadAllBytes(user.GetFilePathAndName());
                    // LoadImage resizes the texture to the decoded image, so this 100 by 100 size
                    // gets replaced.
                    user.Icon = new Texture2D(100, 100);
                    user.Icon.name = "User" + user.FacebookUserId;
                    user.Icon.LoadImage(picBytes);
                }
                catch (Exception ex)
                {
                    Debug.Log(ex.GetBaseException().Message);
                    try
                    {
                        // A file that cannot be read or decoded is deleted and unmarked, so a
                        // later call treats it as unchecked. Errors during this cleanup are
                        // ignored.
                        FileWrapper.Delete(user.GetFilePathAndName());
                        DeleteCheckedPicture(GetFileNameForUser(user));
                    }
                    catch(Exception)
                    {}
                }
            }
        }

        return user.Icon;
    }

    public static Texture GetFacebookPictureOfUser(int userId,
        Action<FacebookAvatar> onFacebookAvatarLoaded = null)
    {
        string fbUserId = GetFacebookIdByUserId(userId);
        return GetFacebookPictureOfUser(fbUserId, onFacebookAvatarLoaded);
    }

    private static string GetFacebookIdByUserId(int userId)
    {
        string fbUserId = string.Empty;

        return fbUserId;
    }

    public static Texture GetFacebookPictureOfUser(string fbUserId,
        Action<FacebookAvatar> onFacebookAvatarLoaded = null)
    {
        if (string.IsNullOrEmpty(fbUserId))
            return null;

        if (!iconsOfUsersWithDeviceIds.ContainsKey(fbUserId))
            iconsOfUsersWithDeviceIds.Add(fbUserId, new FacebookAvatar(fbUserId));

        return iconsOfUsersWithDeviceIds[fbUserId].GetIcon(onFacebookAvatarLoaded);
    }

    public static string GetFacebookUrl(int userId)
    {
        string fbUserId = GetFacebookIdByUserId(userId);
        return GetFacebookUrl(fbUserId);
    }

    public static string GetFacebookUrl(string fbUserId)
    {
        if (fbUserId == null)
            return null;

        if (!iconsOfUsersWithDeviceIds.ContainsKey(fbUserId))
            iconsOfUsersWithDeviceIds.Add(fbUserId, new FacebookAvatar(fbUserId));

        return iconsOfUsersWithDeviceIds[fbUserId].GetFacebookUrl();
    }

    private static void LoadFacebookUrl(FacebookAvatar user,
        Action<FacebookAvatar> onUrlLoaded = null)
    {
        string url = FacebookBinding.GetUrl(user.FacebookUserId);
        OnFacebookUrlLoaded(user, url);
        if (onUrlLoaded != null)
            onUrlLoaded(user);
    }

    private static string GetFacebookUrl(this FacebookAvatar user,
        Action<FacebookAvatar> onUrlLoaded = null)
    {
        LoadFacebookUrl(user, onUrlLoaded);
        return null;
    }

    private static void LoadFacebookPicture(FacebookAvatar user,
        Action<FacebookAvatar> onFacebookAvatarLoaded = null)
    {
        // The flag is set before the request, so repeated GetIcon calls during a download do not
        // start a second one for the same user.
        if (!user.IsFacebookPictureLoading)
        {
            if (!string.IsNullOrEmpty(user.GetFacebookPictureUrl()))
            {
                user.IsFacebookPictureLoading = true;
                NetworkManager.StartLoadingFileFromWebToDisk(user.GetFacebookPictureUrl(), user.GetFilePathAndName(), true,
                    user, onFacebookAvatarLoaded);
            }
        }
    }

    private static bool GetIsImageLoadedToDisk(this FacebookAvatar user)
    {
        return FileWrapper.Exists(user.GetFilePathAndName());
    }

    private static string GetFilePathAndName(this FacebookAvatar user)
    {
        return GetFullFilePathWithNameAndExtension(GetFileNameForUser(user));
    }

    private static bool IsPictureChecked(string fileName)
    {
        return (ProfileDataLocal.ProfileData.FacebookPictures.Contains(string.Format("|{0}|", fileName)));
    }

    private static void DeleteCheckedPicture(string fileName)
    {
        if (IsPictureChecked(fileName))
        {
            ProfileDataLocal.ProfileData.FacebookPictures = ProfileDataLocal.ProfileData.FacebookPictures.Replace(string.Format("|{0}|", fileName), string.Empty);
        }
    }

    private static string GetFullFilePathWithNameAndExtension(string fileName)
    {
        string path = string.Empty;
        string dirPath = Application.persistentDataPath + "/Facebook";
        if (!DirectoryWrapper.Exists(dirPath))
        {
            DirectoryWrapper.CreateDirectory(dirPath);
        }
        // The id is used as the file name with no extension, e.g. id "123" gives
        // persistentDataPath/Facebook/123. GetFileNameWithoutExtension in the expiry pass turns
        // that name back into the id.
        path = string.Format("{0}/{1}", dirPath, fileName);

        return path;
    }

    private static string GetFacebookPictureUrl(this FacebookAvatar user)
    {
        return string.Concat(
            string.Format("http://graph.facebook.com{0}", FacebookBinding.GetPictureUrl(user.FacebookUserId, 100, 100, null)));
    }
}
