using UnityEngine;

namespace Assets.Scripts.Utils.Services
{
    /// <summary>
    /// The pirated-version check of the Google Play build: StoreKitManager disables payments and tells
    /// the player "you are using a pirated version" when the installed APK is not valid. A copy is valid
    /// only when Android reports that Google Play installed it; a copy whose origin cannot be read
    /// (no Android, no activity, no installer) is not valid.
    /// </summary>
    public static class ValidationManager
    {
        private const string GooglePlayInstaller = "com.android.vending";

        public static bool IsValidApk
        {
            get
            {
                var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                var activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                if (activity == null)
                {
                    return false;
                }
                var packageManager = activity.Call<AndroidJavaObject>("getPackageManager");
                if (packageManager == null)
                {
                    return false;
                }
                string installer = packageManager.Call<string>("getInstallerPackageName", activity.Call<string>("getPackageName"));
                return installer == GooglePlayInstaller;
            }
        }
    }
}
