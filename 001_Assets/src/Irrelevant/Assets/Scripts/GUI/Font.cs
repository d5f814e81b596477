namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// The resource paths of the game's fonts (as the menu's fonts are named: GUI/Fonts/Gost58).
    /// </summary>
    public static class Font
    {
        public const string Gost36 = "GUI/Fonts/Gost36";
    }
}
