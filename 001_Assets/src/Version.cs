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

    public static bool IsMac
    {
        get { return Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor; }
    }

    public static bool IsMobileOs
    {
        get { return IsIOs || IsAndroid; }
    }

    /// <summary>
    /// A desktop build (or the editor).
    /// </summary>
    public static bool IsStandalone
    {
        get
        {
            switch (Application.platform)
            {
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
    /// The game runs in a browser's web player: links open through the page.
    /// </summary>
    public static bool IsWeb
    {
        get { return Application.isWebPlayer; }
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
        get { return IsMobileOs || IsStandalone; }
    }
}
