/// <summary>
/// The in-game pause dialog's part for the single-player options screen.
/// </summary>
public static partial class GuiMenuInGamePause
{
    static partial void OnGuiSingleplayerOptions()
    {
        GuiMenuInGameSingleplayerOptions.OnGui();
    }

    static partial void UpdateSingleplayerOptions()
    {
        GuiMenuInGameSingleplayerOptions.Update();
    }
}
