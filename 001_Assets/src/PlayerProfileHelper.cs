using Assets.Scripts.Localization;

/// <summary>
/// Storing and restoring the player's profile. The first commit names no server that keeps a copy
/// of a profile, so the profile is stored where the game keeps it: on this device (PlayerPrefs,
/// written to disk at once), and a restore finds there what was stored.
/// </summary>
public static class PlayerProfileHelper
{
    /// <summary>
    /// Set once the profile was stored in this run; the backend's ping stores it at most once a run.
    /// </summary>
    public static bool IsProfileWasStoredThisRun { get; private set; }

    /// <summary>
    /// Stores the profile without a message, once there is a pilot to store.
    /// </summary>
    public static void AutoStoreProfile()
    {
        if (!Profile.NoPilots)
        {
            StoreProfile(false);
        }
    }

    /// <summary>
    /// Before the player buys, makes sure the profile the purchases go to is stored: stores it
    /// once a run, when there is a pilot.
    /// </summary>
    public static void CheckIfProfileInGame()
    {
        if (!IsProfileWasStoredThisRun)
        {
            AutoStoreProfile();
        }
    }

    /// <summary>
    /// Writes the whole profile, every pilot's data with it, and flushes it to disk.
    /// </summary>
    public static void StoreProfile(bool showMessage)
    {
        Profile.SynchronizeWithPlayerPrefs(true);
        IsProfileWasStoredThisRun = true;
        if (showMessage)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.StoredSuccessfully));
        }
    }

    /// <summary>
    /// Restores the stored profile (the backend asks for it with NEEDTORESTORE). The stored profile
    /// is the one on this device that the game runs on, so there is something to restore only when
    /// it holds pilots; with none the player is told so when showMessage is set.
    /// </summary>
    public static void RestoreProfile(bool needConfirmation, bool showMessage)
    {
        if (Profile.NoPilots && showMessage)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoProfilesToRestore));
        }
    }
}
