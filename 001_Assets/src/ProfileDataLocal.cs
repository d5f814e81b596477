/// <summary>
/// What the game keeps on this device only, apart from the profile that is stored and restored:
/// the last news read and the Facebook pictures already checked. Kept in PlayerPrefs.
/// </summary>
public class ProfileDataLocal
{
    private const string KeyFacebookPictures = "FacebookPictures";
    private const string KeyLastReadNews = "LastReadNews";

    private static readonly ProfileDataLocal profileData = new ProfileDataLocal();

    public static ProfileDataLocal ProfileData
    {
        get { return profileData; }
    }

    /// <summary>
    /// The last news the backend sent, so that the same news is not shown as new again.
    /// </summary>
    public string LastReadNews
    {
        get { return PlayerPrefsHelper.GetString(KeyLastReadNews, string.Empty); }
        set { PlayerPrefsHelper.SetString(KeyLastReadNews, value); }
    }

    /// <summary>
    /// The Facebook ids whose pictures were checked, each wrapped in pipes: "|123||456|".
    /// </summary>
    public string FacebookPictures
    {
        get { return PlayerPrefsHelper.GetString(KeyFacebookPictures, string.Empty); }
        set { PlayerPrefsHelper.SetString(KeyFacebookPictures, value); }
    }
}
