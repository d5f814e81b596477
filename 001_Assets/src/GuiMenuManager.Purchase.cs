using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The menu driver's part for the purchase screen.
/// </summary>
public partial class GuiMenuManager
{
    partial void AwakePurchase()
    {
        GuiMenuPurchase.Awake();
    }

    partial void UpdatePurchase()
    {
        GuiMenuPurchase.Update();
    }

    partial void OnGuiPurchase()
    {
        GuiMenuPurchase.OnGui();
    }
}
