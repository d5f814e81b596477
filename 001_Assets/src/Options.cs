using UnityEngine;

/// <summary>
/// Settings of the game being played, set by the menu and by the master of a network game.
/// </summary>
public static class Options
{
    /// <summary>
    /// Free memory, in the unit StoreKitBinding.GetFreeMemory gives, below which a level is not loaded.
    /// </summary>
    public const int MinMemoryToLoadLevel = 20;

    /// <summary>
    /// The game's version, shown in the credits.
    /// </summary>
    public const string FullVersion = "6.0";

    /// <summary>
    /// The edition of the installed bundle.
    /// </summary>
    public static Assets.Scripts.Device.VersionType GameVersionTypeByBundle
    {
        get { return Assets.Scripts.Device.VersionType.Lite; }
    }

    /// <summary>
    /// Whether the device can carry the HD load (more sound sources, the helicopters' shadows): a
    /// desktop can; no phone is named as able to.
    /// </summary>
    public static bool IsHdCapable
    {
        get { return global::Version.IsStandalone; }
    }

    /// <summary>
    /// The device's id, as the backend and the support links know the player.
    /// </summary>
    public static string DeviceUniqueId
    {
        get { return SystemInfo.deviceUniqueIdentifier; }
    }

    /// <summary>
    /// The game's version as the backend and the multiplayer servers compare it.
    /// </summary>
    public static string Version
    {
        get { return FullVersion; }
    }

    /// <summary>
    /// The page where the player rates the game: the game's site, which links to each store.
    /// </summary>
    public static string VersionSite
    {
        get { return "http://game-site.example/"; }
    }

    /// <summary>
    /// The name the player gave the personal server to create.
    /// </summary>
    public static string NewServerName { get; set; }

    /// <summary>
    /// How many players a personal server takes besides its host (MAX Connected Players).
    /// </summary>
    public static int MaxPlayersWithoutServerCurrent { get; set; } = 7;

    public static GameType GameType { get; set; }

    public static Level SelectedLevel { get; set; }

    /// <summary>
    /// The stake of a multiplayer round: the rating that one hit moves.
    /// </summary>
    public static int RoundStake { get; set; }

    /// <summary>
    /// Length of a round, in seconds.
    /// </summary>
    public static int GameTime { get; set; }

    /// <summary>
    /// Network time when the round started.
    /// </summary>
    public static double StartTime { get; set; }

    /// <summary>
    /// The application's name for the game center: the edition of the installed bundle.
    /// </summary>
    public static string GetApplicationName()
    {
        return GameVersionTypeByBundle.ToString();
    }
}
