/// <summary>
/// The menu driver's part for the profile screen. Waking the screen also hands it the store's
/// answer for the rename product (once: the handler is taken off before it is added), as nothing
/// else subscribes it.
/// </summary>
public partial class GuiMenuManager
{
    partial void AwakeProfile()
    {
        StoreKitManager.PurchaseSuccessful -= GuiMenuProfile.PurchaseSuccessful;
        StoreKitManager.PurchaseSuccessful += GuiMenuProfile.PurchaseSuccessful;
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
