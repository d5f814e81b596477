// Stand-in for the Prime31 Google in-app billing plug-in (IABAndroid, IABAndroidManager): this store
// is never paid; a purchase ends cancelled through purchaseCancelledEvent, as the plug-in reports it.
using System;

public static class IABAndroidManager
{
    public static event Action<bool> billingSupportedEvent;

    public static event Action<string, string> purchaseSignatureVerifiedEvent;

    public static event Action<string> purchaseSucceededEvent;

    public static event Action<string> purchaseCancelledEvent;

    public static event Action<string> purchaseFailedEvent;

    internal static void OnPurchaseCancelled(string productId)
    {
        if (purchaseCancelledEvent != null)
        {
            purchaseCancelledEvent(productId);
        }
    }
}

public static class IABAndroid
{
    public static void purchaseProduct(string productId)
    {
        IABAndroidManager.OnPurchaseCancelled(productId);
    }
}
