using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The main menu's fuel line, which the gas service of the purchase screen shows too: the fuel
/// gauge's frame and the fuel the pilot keeps in the gas service, as a time of flight.
/// </summary>
public static partial class GuiMenuMain
{
    private const int FuelInfoLeft = 135;

    public static void DrawFuelInfo(int top)
    {
        Texture outer = GuiMenuManager.Instance.MainMenuTextures[GuiMenuTexture.TextureFuelOuter];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, FuelInfoLeft, top, outer.width, outer.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        GUI.DrawTexture(rect, outer);

        int fuel = Profile.Pilot.FuelLevelInService;
        string label = fuel > 0 ? MoneyHelper.GetFormattedTimeHourMinutesSecondsString(fuel) : LocalizationManager.ToLocalizedString(LocalizationKey.NoFuel);
        FontHelper.SetFontSize(FontSize.Pt30);
        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.MiddleLeft;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, FuelInfoLeft + outer.width + 10, top, 300, outer.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        LabelHelper.GuiLabel(rect, label, style);
    }
}
