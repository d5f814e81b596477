/// <summary>
/// The loading screen shown while a level loads: which level, the text shown under it (a mission's
/// description or a hint), and whether a click may leave it.
/// </summary>
public static class GuiMenuLoadingLevel
{
    public static Level LevelToLoad { get; set; }

    public static string Description { get; set; }

    public static bool ClickEnabled { get; set; }

    /// <summary>
    /// Whether the loading screen is up: the Loading level is the one loaded.
    /// </summary>
    public static bool IsShowing
    {
        get { return UnityEngine.Application.loadedLevelName == Level.Loading.ToString(); }
    }
}
