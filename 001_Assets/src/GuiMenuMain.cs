using Plugins.GameCenter;

/// <summary>
/// The main menu: the state that the other screens and the store read and set. IsBuyingUnlock is
/// set while an unlock-all purchase is asked of the store, IsUnlocking while the content is being
/// unlocked; IsEnterKeyPressed while the main menu holds the Enter key for itself. The menu's
/// drawing is in GuiMenuMain.Menu.cs.
/// </summary>
public static partial class GuiMenuMain
{
    public static bool IsBuyingUnlock { get; set; }

    public static bool IsUnlocking { get; set; }

    public static bool IsEnterKeyPressed { get; set; }

    /// <summary>
    /// Game Center (friends, messages) can be used once its user is initialized.
    /// </summary>
    public static bool CanUseGameCenter
    {
        get { return LorroBexCenterManager.isGameCenterWasInitialized; }
    }
}
