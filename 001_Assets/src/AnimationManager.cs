using UnityEngine;

/// <summary>
/// The menu's animations. The promotion notice (akcija) fades in when news arrives and fades out
/// when it is cleared; IsAkcijaShown tells which way it last went, for the menu that draws it.
/// </summary>
public static class AnimationManager
{
    public static bool IsAkcijaShown { get; private set; }

    /// <summary>
    /// Whether the logo has faded out: the menu leaves the main screen.
    /// </summary>
    public static bool IsLogoFadedOut { get; private set; }

    public static void AkcijaFadeIn()
    {
        IsAkcijaShown = true;
        Debug.Log("Akcija fade in");
    }

    public static void AkcijaFadeOut()
    {
        IsAkcijaShown = false;
        Debug.Log("Akcija fade out");
    }

    public static void LogoFadeOut()
    {
        IsLogoFadedOut = true;
        Debug.Log("Logo fade out");
    }
}
