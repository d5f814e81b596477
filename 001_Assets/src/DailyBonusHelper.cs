/*
 * Draws the daily bonus popup. Show stores the current day index and the money amount and raises
 * the draw flag. OnGui then draws each frame while that flag is set, unless an alert or the Apple
 * controller instruction is active. The popup holds a title, five day slots and an OK button whose
 * Hide callback clears the flag. All rectangles use ScalePosition with the same LeftNotScaleFrom
 * and TopNotScaleFrom values.
 */
using Assets.Scripts.Localization;
using UnityEngine;

/// <summary>
/// Uses for drawing offline bonus. 
/// </summary>
public static class DailyBonusHelper
{
    private const int LeftNotScaleFrom = 480;
    private const int TopNotScaleFrom = 320;
    private const int Left = 135;
    private const int Top = 100;

    /// <summary>
    /// Days before this index are drawn as done and the day at it as selected. An index of 5 or
    /// more marks all days done and shows no money.
    /// </summary>
    private static int dayIndex;
    private static int moneyCount;
    private static bool needToDraw;

    /// <summary>
    /// Sets day index (start from 0) and money count.
    /// </summary>
    public static void Show(int dayIndexParam, int money)
    {
        needToDraw = true;
        dayIndex = dayIndexParam;
        moneyCount = money;
    }

    public static void OnGui()
    {
        // The popup stays hidden, without being cleared, while an alert or the controller
        // instruction is showing, and it returns once they close.
        if (needToDraw && !AlertHelper.IsActive && !AppleControllerInstruction.IsActive)
        {
            Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawLoadingScreen(0.7f, 0.6f);
            DrawBackground();
            DrawLabel();
            DrawButtons();
            DrawCloseButton();
        }
    }

    private static void DrawBackground()
    {
        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDailyBonusBackground"];
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Left, Top, texture.width, texture.height,
                                           LeftNotScaleFrom, TopNotScaleFrom);
        GUI.DrawTexture(rect, texture);
    }

    private static void DrawLabel()
    {
        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBuyGold3"];
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 220, 107, texture.width, texture.height,
                                               LeftNotScaleFrom, TopNotScaleFrom);
        GUI.DrawTexture(rect, texture);

        // The second decoration mirrors the first. Its right edge sits at 740, so with a texture
        // 100 wide it starts at 640.
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 740 - texture.width, 107, texture.width, texture.height,
                                           LeftNotScaleFrom, TopNotScaleFrom);
        GUI.DrawTexture(rect, texture);

        FontHelper.SetFontSize(FontSize.Pt36);
        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.UpperCenter;
        // The title spans 690 units from Left, so centred text falls between the two decorations.
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Left, 117, 690, texture.height,
                                           LeftNotScaleFrom, TopNotScaleFrom);
        LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.GetBonusTitle).ToUpper() + "!", style);
    }

    private static void DrawButtons()
    {
        // The count of 5 matches the special case for index 4 in DrawButton.
        for (int i = 0; i < 5; i++)
        {
            DrawButton(i, i < dayIndex, i == dayIndex);
        }
    }

    private static void DrawButton(int index, bool isDone, bool isSelected)
    {
        // Slots sit 165 apart in one row: index 0 at 153, 1 at 318, 2 at 483, 3 at 648. Index 4
        // moves to a second row at left 400 and top 345.
        int left = 153 + index*165;
        int top = 227;

        if (index == 4)
        {
            left = 400;
            top += 118;
        }

        FontHelper.SetFontSize(FontSize.Pt30);
        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        style.alignment = TextAnchor.UpperCenter;
        // The day label sits 50 left of and 35 above the slot. Its height reuses the Top constant
        // of 100.
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 50, top - 35, 256, Top,
                                               LeftNotScaleFrom, TopNotScaleFrom);
        LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.Day) + " " + (index + 1), style);

        // Future days draw only their label, with no button texture.
        if (isDone || isSelected)
        {
            Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDailyBonusButton"];
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height,
                                               LeftNotScaleFrom, TopNotScaleFrom);
            GUI.DrawTexture(rect, texture);

            if (isDone)
            {
                Texture doneTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDailyBonusDoneIcon"];
                // The done icon is centred inside the button using integer halves of the size
                // differences.
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (texture.width - doneTexture.width)/2,
                                                   top + (texture.height - doneTexture.height)/2, doneTexture.width, doneTexture.height,
                                                   LeftNotScaleFrom, TopNotScaleFrom);
                GUI.DrawTexture(rect, doneTexture);
            }

            if (isSelected)
            {
                texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDailyBonusFrame"];
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 3, top - 5, texture.width, texture.height,
                                                   LeftNotScaleFrom, TopNotScaleFrom);
                GUI.DrawTexture(rect, texture);

                // Money appears only on the selected slot.
                DrawCoinAndMoney(index, left, top);
            }
        }
    }

    private static void DrawCoinAndMoney(int index, int left, int top)
    {
        var style = StyleHelper.LabelStyle;
        // The fifth day uses orange text and the big gold icon, and the other days use white text
        // and a silver coin.
        style.normal.textColor = index == 4 ? ColorHelper.OrangeColor : Color.white;
        style.alignment = TextAnchor.UpperLeft;

        string moneyString = MoneyHelper.GetFormattedMoneyString(moneyCount);
        int moneyLabelWidth = StyleHelper.GetStringWidth(moneyString, style);
        int padding = 10;

        Texture coinTexture = index == 4
                                  ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"]
                                  : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDailyBonusSilverCoin"];
        int contentWidth = coinTexture.width + padding + moneyLabelWidth;
        // Coin, padding and label are centred in a 156-wide span. A coin 40 wide and a label 60
        // wide give 40 + 10 + 60 = 110, so left moves right by 23.
        left += (156 - contentWidth)/2;

        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + (index == 4 ? 4 : 7), coinTexture.width,
                                               coinTexture.height,
                                               LeftNotScaleFrom, TopNotScaleFrom);
        GUI.DrawTexture(rect, coinTexture);

        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + coinTexture.width + padding, top + 6, 500, 100,
                                           LeftNotScaleFrom, TopNotScaleFrom);
        LabelHelper.GuiLabel(rect, moneyString, style);
    }

    private static void DrawCloseButton()
    {
        // The OK button calls Hide, which clears the flag that OnGui checks.
        Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(Hide, null, LocalizationManager.ToLocalizedString(LocalizationKey.Ok),
                                                      665, 406, LeftNotScaleFrom, TopNotScaleFrom);
    }

    private static void Hide(object[] o)
    {
        needToDraw = false;
    }
}
