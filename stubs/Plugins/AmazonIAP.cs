// Stand-in for the Amazon in-app purchasing plug-in (AmazonIAP, AmazonIAPManager, AmazonReceipt):
// this store knows no items and is never paid; a purchase ends through purchaseFailedEvent.
using System;
using UnityEngine;

public class AmazonReceipt
{
    public string sku;

    public override string ToString()
    {
        return "sku: " + sku;
    }
}

public static class AmazonIAPManager
{
    public static event Action purchaseFailedEvent;

    public static event Action<AmazonReceipt> purchaseSuccessfulEvent;

    internal static void OnPurchaseFailed()
    {
        if (purchaseFailedEvent != null)
        {
            purchaseFailedEvent();
        }
    }
}

public static class AmazonIAP
{
    public static void initiateItemDataRequest(string[] items)
    {
        Debug.Log("Amazon item data requested: " + string.Join(",", items) + "; the store knows none");
    }

    public static void initiatePurchaseRequest(string sku)
    {
        AmazonIAPManager.OnPurchaseFailed();
    }
}
