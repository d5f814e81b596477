using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The "Earn Gold" tab of the purchase screen (GuiMenuPurchase.Tab.EarnGold): the main window with
/// its caption and the earn-gold picture. GuiMenuPurchase draws and updates it while the tab is
/// current; Back returns to the tab shown before.
/// </summary>
public static class GuiMenuEarnGold
{
    private static readonly int Left = 120;

    private static readonly int Top = 63;

    public static void OnGui()
    {
        string caption = LocalizationManager.ToLocalizedString(LocalizationKey.EarnGold);
        GuiMenuCommon.Draw.DrawMainWindow(caption);

        Texture picture = GuiMenuManager.Instance.MainMenuTextures[GuiMenuTexture.TextureEarnGold];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Left + 5, Top + 56, picture.width, picture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        GUI.DrawTexture(rect, picture);
    }

    /// <summary>
    /// Nothing on the tab moves or waits for input beyond its buttons.
    /// </summary>
    public static void Update()
    {
    }
}
