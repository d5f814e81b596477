using UnityEngine;

/// <summary>
/// The platform the game runs on. This is the game's own Version: in the game's files the name no
/// longer means System.Version.
/// </summary>
public static class Version
{
    public static bool IsIOs
    {
        get { return Application.platform == RuntimePlatform.IPhonePlayer; }
    }

    public static bool IsAndroid
    {
        get { return Application.platform == RuntimePlatform.Android; }
    }

    public static bool IsMobileOs
    {
        get { return IsIOs || IsAndroid; }
    }

    /// <summary>
    /// The Android device whose own store the game uses (Amazon, Samsung), by the device model; Other elsewhere.
    /// </summary>
    public static UnityUtils.Device Device
    {
        get
        {
            string model = IsAndroid ? SystemInfo.deviceModel.ToLowerInvariant() : string.Empty;
            return model.StartsWith("amazon") ? UnityUtils.Device.Amazon_Fire : model.StartsWith("samsung") ? UnityUtils.Device.Samsung : UnityUtils.Device.Other;
        }
    }

    /// <summary>
    /// The web player builds (and the one for the VK site) and the Windows Store build are platforms the engine stand-in has not.
    /// </summary>
    public static bool IsWeb
    {
        get { return false; }
    }

    public static bool IsWebVK
    {
        get { return false; }
    }

    public static bool IsMetro
    {
        get { return false; }
    }

    /// <summary>
    /// The game runs on the platforms it is built for; any other gets the NotSupportedDevice scene.
    /// </summary>
    public static bool CanRunGame
    {
        get
        {
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.Android:
                case RuntimePlatform.OSXPlayer:
                case RuntimePlatform.OSXEditor:
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                case RuntimePlatform.LinuxPlayer:
                    return true;
            }
            return false;
        }
    }
}
