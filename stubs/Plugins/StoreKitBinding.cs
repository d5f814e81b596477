// Stand-in for the Prime31 StoreKit plug-in's binding (the iOS store): the analytics events the game
// logs go to the engine log; payments may be asked for, but this store is never paid: a purchase ends
// cancelled. The store answers as the native side does, by a message to the object named
// StoreKitManager. Only a test's own call (ReportPurchasePaid) reports a purchase as paid. The store
// knows no products, so a product request fails. StoreKit takes payments on iOS alone, so off iOS
// payments can't be made unless a test turns them on. The device is jailbroken only when a test says so.
using System;
using UnityEngine;

public static partial class StoreKitBinding
{
    private const string CallbackObjectName = "StoreKitManager";

    /// <summary>Set by a test to play a jailbroken device.</summary>
    public static bool DeviceJailbroken { get; set; }

    public static void LogEvent(string eventName)
    {
        Debug.Log("StoreKit event: " + eventName);
    }

    /// <summary>Set by a test to play a device whose in-app purchases are turned on.</summary>
    public static bool PaymentsEnabled { get; set; }

    public static bool CanMakePayments()
    {
        return Application.platform == RuntimePlatform.IPhonePlayer || PaymentsEnabled;
    }

    public static bool IsDeviceJailbroken()
    {
        return DeviceJailbroken;
    }

    public static void RequestProductData(string productIdentifiers)
    {
        SendToGame("productsRequestDidFail", "The store knows none of the products " + productIdentifiers);
    }

    public static void PurchaseProduct(string productIdentifier, int quantity)
    {
        SendToGame("productPurchaseCancelled", "The store takes no payment for " + productIdentifier);
    }

    /// <summary>A test's own report that a purchase was paid, in the native form identifier|||receipt|||quantity.</summary>
    public static void ReportPurchasePaid(string productIdentifier, string receipt, int quantity)
    {
        SendToGame("productPurchased", productIdentifier + "|||" + receipt + "|||" + quantity);
    }

    /// <summary>The memory still free for the game, in megabytes.</summary>
    public static int GetFreeMemory()
    {
        long available = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes - GC.GetTotalMemory(false);
        return (int)(available / (1024 * 1024));
    }

    private static void SendToGame(string methodName, string argument)
    {
        GameObject receiver = GameObject.Find(CallbackObjectName);
        if (receiver != null)
        {
            receiver.SendMessage(methodName, argument);
        }
    }
}
