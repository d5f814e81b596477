// Stand-in for the Samsung in-app purchase plug-in: this store is never paid; a purchase ends through
// PurchaseFailedEvent.
using System;

public static class SamsungIAP
{
    public static event Action<string> PurchaseSucceededEvent;

    public static event Action PurchaseFailedEvent;

    public static void PurchaseItem(string itemId)
    {
        if (PurchaseFailedEvent != null)
        {
            PurchaseFailedEvent();
        }
    }
}
