/// <summary>
/// What the game keeps on this device only, apart from the profile that is stored and restored:
/// the last news read, the Facebook pictures already checked, how the player is signed in on this
/// device and the state of a profile transfer. Kept in PlayerPrefs.
/// </summary>
public class ProfileDataLocal
{
    private const string KeyFacebookPictures = "FacebookPictures";
    private const string KeyLastReadNews = "LastReadNews";
    private const string KeyIsAuthorizedUser = "IsAuthorizedUser";
    private const string KeyIsGuest = "IsGuest";
    private const string KeyIsTransferPaid = "IsTransferPaid";
    private const string KeyIsNewGameStartedAfterTransfer = "IsNewGameStartedAfterTransfer";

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

    /// <summary>
    /// The player has chosen how to play on this device: signed in to an account or as a guest.
    /// A new installation plays as a guest; signing out clears it.
    /// </summary>
    public bool IsAuthorizedUser
    {
        get { return PlayerPrefsHelper.GetInt(KeyIsAuthorizedUser, 1) != 0; }
        set { PlayerPrefsHelper.SetInt(KeyIsAuthorizedUser, value ? 1 : 0); }
    }

    /// <summary>
    /// The player plays without an account (a new installation, a guest, or after signing out).
    /// </summary>
    public bool IsGuest
    {
        get { return PlayerPrefsHelper.GetInt(KeyIsGuest, 1) != 0; }
        set { PlayerPrefsHelper.SetInt(KeyIsGuest, value ? 1 : 0); }
    }

    /// <summary>
    /// The profile was transferred to another device (a paid service): the old profile is locked
    /// here until a new game is started.
    /// </summary>
    public bool IsTransferPaid
    {
        get { return PlayerPrefsHelper.GetInt(KeyIsTransferPaid, 0) != 0; }
        set { PlayerPrefsHelper.SetInt(KeyIsTransferPaid, value ? 1 : 0); }
    }

    /// <summary>
    /// A new game was started on this device after its profile had been transferred.
    /// </summary>
    public bool IsNewGameStartedAfterTransfer
    {
        get { return PlayerPrefsHelper.GetInt(KeyIsNewGameStartedAfterTransfer, 0) != 0; }
        set { PlayerPrefsHelper.SetInt(KeyIsNewGameStartedAfterTransfer, value ? 1 : 0); }
    }
}
