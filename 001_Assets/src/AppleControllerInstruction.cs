/*
 * Shows a modal screen telling the player an Apple game controller was detected. Setting IsActive
 * pauses the game and clears any open alert, and clearing it hides the game's paused dialog. While
 * active, OnGui draws a dimmed full-screen backdrop and a window holding a sample image and an OK
 * button, and Update polls keyboard and controller input to close it. Both OnGui and Update must
 * be called every frame for the screen to appear and respond. OK, Escape, Enter and the
 * controller's X or Y buttons all close it through OnOkClick.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using UnityEngine;

public static class AppleControllerInstruction
{
    /// <summary>
    /// Backing flag for IsActive; OnGui and Update do nothing while it is false.
    /// </summary>
    private static bool shouldDraw;
    private static bool IsAlertHelperPause;
        /// <summary>
        /// Starting height of the scrollable help area; DrawHelp only ever raises it, so it never
        /// shrinks back.
        /// </summary>
        private static int helpContentHeight = 600;

        public static bool IsActive
        {
            get
            {
                return shouldDraw;
            }
            set
            {
            // An open alert is removed before this screen takes over, so the two are never shown
            // together.
            if (AlertHelper.IsActive)
            {
                AlertHelper.RemoveAlert();
                IsAlertHelperPause = true;
            }

            shouldDraw = value;

            // Setting true pauses the game and setting false hides its paused dialog, but only
            // when a GameContent instance exists.
            if (GameContent.Instance != null)
            {
                if (value)
                {
                    GameContent.Instance.OnPauseClick();
                }
                else
                {
                    GameContent.Instance.HidePausedDialog();
                }
            }
            }
        }

    public static void OnGui()
    {
        if (shouldDraw)
        {
            Texture bigTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
            // The backdrop is drawn at 0.9 opacity and then reset, so the window drawn after it is
            // fully opaque.
            ColorHelper.SetOpacity(0.9f);
            GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, DeviceMultipliers.DefaultWidth, DeviceMultipliers.DefaultHeight), bigTexture);
            ColorHelper.ResetOpacity();
            DrawInstructionWindow();
        }
    }

    private static void DrawInstructionWindow()
    {
        Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawMainWindow();
        Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawWindowCaption("Apple controller detected".ToUpper(), false, false);
        Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawDescriptionAtWindowBig(null, DrawHelp, helpContentHeight, 0);
        DrawButtons();
    }

    private static void DrawButtons()
    {
        var okText = LocalizationManager.ToLocalizedString(LocalizationKey.Ok);
        Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(OnOkClick, null, okText, true);
    }

    public static bool Update()
    {
        bool isInputButtonPressed = false;

        // Input is handled on desktop always, but on a mobile OS only while an Apple controller is
        // connected.
        if (!Version.IsMobileOs || GameControllerApple.IsConnected)
        {
            if (shouldDraw && !GuiMenuMain.IsEnterKeyPressed)
            {
                if (Input.GetKey(KeyCode.Escape)
                    || Input.GetKey(KeyCode.Return)
                    || Input.GetKey(KeyCode.KeypadEnter)
                    || (GameControllerApple.IsConnected && (GameControllerApple.IsButtonY || GameControllerApple.IsButtonX)))
                {
                    isInputButtonPressed = true;
                }

                // Escape closes on key down. Return closes on release, Y whenever held. Keypad
                // Enter closes on release. X closes whenever held.
                if (Input.GetKeyDown(KeyCode.Escape)
                    || (GameControllerApple.IsButtonY || Input.GetKeyUp(KeyCode.Return))
                    || (Input.GetKeyUp(KeyCode.KeypadEnter))
                    || (GameControllerApple.IsButtonX))
                {
                    OnOkClick();
                }

                Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.UpdateDescriptionSlider();
            }
        }

        // True while any confirm input is held, even on frames where the screen does not close.
        return isInputButtonPressed;
    }

    private static void Hide(object[] objects)
    {
        IsActive = false;
    }

    private static void OnOkClick(object[] objects = null)
    {
        Hide(null);

        if (IsAlertHelperPause)
        {
            IsAlertHelperPause = false;
        }
    }

    private static void DrawHelp()
    {
        // Content starts 10 units down; DrawImage adds the image height. For an image 700 high,
        // content becomes 710 and the area grows from 600 to 710, taking effect on the next draw.
        int content = 10;

        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/AppleControllerSample"];
        DrawImage(texture, 0, ref content);

        if (content > helpContentHeight)
        {
            helpContentHeight = content;
        }
    }

    private static void DrawImage(Texture texture, int left, ref int top, bool shouldIncreaceTopAsImageHeight = true, int verticalSpacing = 0, int width = 0, int height = 0)
    {
        // A width or height of 0 means the texture's own size is used.
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                left,
                                                top,
                                                width == 0 ? texture.width : width,
                                                height == 0 ? texture.height : height);

        GUI.DrawTexture(rect, texture);
        // Top advances by the texture's own height plus the spacing, even when a custom height was
        // drawn.
        top += (shouldIncreaceTopAsImageHeight ? texture.height : 0) + verticalSpacing;
    }
}
