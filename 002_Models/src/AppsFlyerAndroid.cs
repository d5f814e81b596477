/*
 * Passes a key to the Android AppsFlyer library through a static Java call.
 */
using UnityEngine;
public static class AppsFlyerAndroid
{
    public static void Initialize()
    {
        var p = new AndroidJavaClass("com.appsflyer.AppsFlyerLib");
        p.CallStatic("setAppsFlyerKey", "YOUR_APPSFLYER_DEV_KEY");
	}		
}
