/// <summary>
/// The menu driver's part for the missions screen (GuiMenuChooseMission), which the main menu's
/// MISSIONS icon opens and a single-player game goes back to.
/// </summary>
public partial class GuiMenuManager
{
    partial void OnGuiChooseMission()
    {
        GuiMenuChooseMission.OnGui();
    }
}
