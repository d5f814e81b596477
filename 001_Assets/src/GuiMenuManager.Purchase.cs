using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The menu driver's part for the purchase screen. Waking the screen also hands the store's
/// answers to it and to its helicopter shop (once: a handler is taken off before it is added), as
/// nothing else subscribes them.
/// </summary>
public partial class GuiMenuManager
{
    partial void AwakePurchase()
    {
        GuiMenuPurchase.UnsubscribeForPurchasingEvents();
        GuiMenuPurchase.SubscribeForPurchasingEvents();
        StoreKitManager.PurchaseSuccessful -= GuiMenuShopHelicopters.PurchaseSuccessful;
        StoreKitManager.PurchaseSuccessful += GuiMenuShopHelicopters.PurchaseSuccessful;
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
