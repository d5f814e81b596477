/// <summary>
/// The menu driver's part for the profile screen.
/// </summary>
public partial class GuiMenuManager
{
    partial void AwakeProfile()
    {
        GuiMenuProfile.Awake();
    }

    partial void UpdateProfile()
    {
        GuiMenuProfile.Update();
    }

    partial void OnGuiProfile()
    {
        GuiMenuProfile.OnGui();
    }
}
