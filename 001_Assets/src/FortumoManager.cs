using UnityEngine;

/// <summary>
/// Paying for gold by mobile phone bill (Fortumo), offered in the bank on Android devices that use
/// Google's store (Amazon and Samsung devices pay through their own stores). The payment runs in
/// the game's Android activity; the gold is credited only when the payment is reported paid.
/// </summary>
public static class FortumoManager
{
    private const string UnityPlayerClassName = "com.unity3d.player.UnityPlayer";

    public static bool CanPayByMobile
    {
        get { return Version.IsAndroid && Version.Device == UnityUtils.Device.Other; }
    }

    /// <summary>
    /// Opens the mobile payment for gold in the game's Android activity.
    /// </summary>
    public static void PaymentRequestForGold()
    {
        if (CanPayByMobile)
        {
            var unityPlayer = new AndroidJavaClass(UnityPlayerClassName);
            var activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            if (activity != null)
            {
                activity.Call("paymentRequestForGold");
            }
        }
    }
}
