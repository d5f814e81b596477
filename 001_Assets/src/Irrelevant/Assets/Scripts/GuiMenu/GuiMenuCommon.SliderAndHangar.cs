using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    using GUI = UnityEngine.GUI; // the engine's, not the namespace Irrelevant.Assets.Scripts.GUI

    /// <summary>
    /// GuiMenuCommon's slider under the icon rows, the helicopter shown in the hangar, and the
    /// drawing helpers below.
    /// </summary>
    public static partial class GuiMenuCommon
    {
        /// <summary>
        /// The touch slider the icon rows drawn with onSlider sit on; Update moves it each frame and
        /// the arrows slide it one icon at a time.
        /// </summary>
        public static readonly GuiMenuSlider SliderForIcons = new GuiMenuSlider();

        private const int IconSliderLeft = 80;

        private const int IconSliderWidth = 800;

        private const int IconSliderTop = 422;

        private const int IconSliderHeight = 218;

        /// <summary>
        /// Begins a row of icons on SliderForIcons (each drawn with onSlider), under the arrows that
        /// slide it an icon at a time; SliderForIcons.EndSlider ends it.
        /// </summary>
        public static void BeginIconSlider(int numberOfIcons)
        {
            int contentWidth = Consts.FullItemCornersWidth * numberOfIcons;
            bool isAtStart = SliderForIcons.ScrollPositionXNotScaled <= 0;
            bool isAtEnd = SliderForIcons.ScrollPositionXNotScaled >= contentWidth - IconSliderWidth;
            Draw.DrawArrows(null, null, null, null, true, ref isAtStart, ref isAtEnd);
            SliderForIcons.BeginSlider(IconSliderLeft, IconSliderTop, IconSliderWidth, IconSliderHeight, -1, -1, 0, 0, contentWidth, IconSliderHeight, GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition);
        }

        /// <summary>
        /// The model of the pilot's helicopter that the menu shows in the hangar.
        /// </summary>
        public static class Helicopter
        {
            private static GameObject helicopterObject;
            private static HelicopterModelType shownHelicopterModelType;

            /// <summary>
            /// Shows the helicopter the pilot flies, in place of the one shown before; nothing when
            /// there is no pilot.
            /// </summary>
            public static void InitializeHelicopter()
            {
                DestroyHelicopter();

                var pilot = Profile.Pilot;
                if (pilot == null)
                {
                    return;
                }

                shownHelicopterModelType = pilot.HelicopterModelType;
                helicopterObject = Object.Instantiate(HelicopterUtils.LoadHelicopterForHangar(shownHelicopterModelType)) as GameObject;
            }

            public static void DestroyHelicopter()
            {
                if (helicopterObject != null)
                {
                    Object.Destroy(helicopterObject);
                    helicopterObject = null;
                }
            }

            /// <summary>
            /// While a helicopter is shown, follows the pilot: another helicopter or another pilot
            /// is shown in its place, and none once there is no pilot.
            /// </summary>
            public static void Update()
            {
                if (helicopterObject == null)
                {
                    return;
                }

                var pilot = Profile.Pilot;
                if (pilot == null)
                {
                    DestroyHelicopter();
                }
                else if (pilot.HelicopterModelType != shownHelicopterModelType)
                {
                    InitializeHelicopter();
                }
            }
        }

        public static partial class Draw
        {
            /// <summary>
            /// parameters: the callback, its parameters, useSlide, and whether the right arrow was
            /// pressed. With useSlide the icon slider moves one icon that way first.
            /// </summary>
            private static void OnArrowClick(object[] parameters)
            {
                var onClick = (Delegates.DelegateWithManyParameters)parameters[0];
                var onClickParameters = (object[])parameters[1];
                var useSlide = (bool)parameters[2];
                var isRight = (bool)parameters[3];

                if (useSlide)
                {
                    SliderForIcons.MoveToHorizontalPosition(SliderForIcons.ScrollPositionXNotScaled + (isRight ? Consts.FullItemCornersWidth : -Consts.FullItemCornersWidth));
                }

                if (onClick != null)
                {
                    onClick(onClickParameters);
                }
            }

            public static void GoToPurchasePage(object[] parameters)
            {
                if (DialogsHelper.CurrentDialog != GameDialog.Purchase)
                {
                    Click.OnNextDialogClick(GameDialog.Purchase, 0f);
                }
            }

            public static void GoToProfilePage(object[] parameters)
            {
                if (DialogsHelper.CurrentDialog != GameDialog.Profile)
                {
                    Click.OnNextDialogClick(GameDialog.Profile, 0f);
                }
            }

            /// <summary>
            /// A right button whose place is given whole: at left, top, with no offsets and its
            /// label centred (DailyBonusHelper's OK).
            /// </summary>
            public static void DrawRightButtonOnAnyWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, int left, int top, int containerLeftNotScaleFrom, int containerTopNotScaleFrom)
            {
                DrawRightButtonOnAnyWindow(onClick, parameters, label, left, top, containerLeftNotScaleFrom, containerTopNotScaleFrom, 0, 0, TextAnchor.UpperCenter);
            }

            /// <summary>
            /// The faint stripes laid over the whole screen behind an in-game window.
            /// </summary>
            public static void DrawZebra()
            {
                Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuZebra"];
                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640, -1, -1);
                GUI.DrawTexture(position, texture, ScaleMode.StretchToFill);
            }

            /// <summary>
            /// One key of the on-screen keyboard at left, top of the screen: the key's texture, its
            /// label centred on it, and a button that calls onClick with parameters.
            /// </summary>
            public static void DrawKeyboardBtn(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, int left, int top)
            {
                Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuKeyboardButton"];
                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, -1, -1);
                GUI.DrawTexture(position, texture);
                ButtonHelper.Button(position, onClick, parameters);

                FontHelper.SetFontSize(FontSize.Pt30);
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = ColorHelper.AlmostWhiteColor;
                style.alignment = TextAnchor.MiddleCenter;
                LabelHelper.GuiLabel(position, label, style);
                style.alignment = TextAnchor.UpperLeft;
            }

            /// <summary>
            /// The glow over an icon that the mouse is over, pulsing once a second; on a touch
            /// screen there is nothing to point with, so nothing is drawn.
            /// </summary>
            private static void DrawIconHighlight(Rect iconRect)
            {
                if (Version.IsMobileOs)
                {
                    return;
                }

                Vector2 mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
                if (!iconRect.Contains(mouse))
                {
                    return;
                }

                highlightAnimation = (highlightAnimation + Time.deltaTime) % 1f;
                ColorHelper.SetOpacity(0.5f + 0.5f * Mathf.Abs(1f - 2f * highlightAnimation));
                GUI.DrawTexture(iconRect, CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconHighlight"]);
                ColorHelper.SetOpacity(1f);
            }

            /// <summary>
            /// An icon's caption, centred on centerX under the icon row (or the slider's row).
            /// Gold items are orange; an unselected caption is half seen when asked.
            /// </summary>
            private static void DrawLabelForIcon(string label, int centerX, bool isSelected, bool semiTransparentLabelIfNotSelected, bool onSlider, bool isGold, int leftNotScaleFrom, int topNotScaleFrom)
            {
                int top = (onSlider ? Consts.CornersTopTouchSliderOffset : Consts.CornersTop) + Consts.CornersLabelTop - Consts.CornersTop;

                FontHelper.SetFontSize(FontSize.Pt24);
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                style.alignment = TextAnchor.UpperCenter;
                if (!isSelected && semiTransparentLabelIfNotSelected)
                {
                    ColorHelper.SetOpacity(0.5f);
                }

                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, centerX - Consts.CornersLabelWidth / 2, top, Consts.CornersLabelWidth, 100, leftNotScaleFrom, topNotScaleFrom);
                LabelHelper.GuiLabel(position, label, style);
                style.alignment = TextAnchor.UpperLeft;
            }

            /// <summary>
            /// The look of the button at the top left (Back and the like): pushed in the frame it is
            /// clicked, its label dark grey when it is disabled.
            /// </summary>
            private static void DrawMainTopButtonPrivate(bool isClicked, string label, bool isEnabled)
            {
                Texture texture = isClicked
                                      ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTopButtonPushed"]
                                      : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTopButton"];
                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, Consts.TopButtonsTop, texture.width, texture.height, -1, -1);
                GUI.DrawTexture(position, texture);

                FontHelper.SetFontSize(FontSize.Pt30);
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = isEnabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
                style.alignment = TextAnchor.UpperCenter;
                position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, Consts.TopButtonsTop + Consts.TopButtonsLabelTopOffset, texture.width, 100, -1, -1);
                LabelHelper.GuiLabel(position, label, style);
                style.alignment = TextAnchor.UpperLeft;
            }

            /// <summary>
            /// A button over the status bar from left to right (the pilot's name, or the money).
            /// </summary>
            private static void DrawPlayerStatusBarInfoButton(int left, int right, Delegates.DelegateWithManyParameters onClick)
            {
                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, 0, right - left, Consts.TopButtonsTop + 50, 960, -1);
                ButtonHelper.Button(position, onClick);
            }

            /// <summary>
            /// One item of the status bar at the top right, ending at right: the icon, then the
            /// value in its colour. Returns the width it took.
            /// </summary>
            private static int DrawPlayerStatusBarInfoParameter(int right, Texture icon, string value, Color color)
            {
                const int Spacing = 5;

                FontHelper.SetFontSize(FontSize.Pt30);
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = color;
                style.alignment = TextAnchor.UpperLeft;
                int valueWidth = StyleHelper.GetStringWidth(value, style);

                int left = right - valueWidth;
                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, Consts.NameAndMoneyTopPadding, valueWidth, 100, 960, -1);
                LabelHelper.GuiLabel(position, value, style);

                left -= Spacing + icon.width;
                position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, Consts.NameAndMoneyTopPadding, icon.width, icon.height, 960, -1);
                GUI.DrawTexture(position, icon);

                return right - left;
            }

            /// <summary>
            /// The background of a profile item (a pilot, or a question in DrawConfirmation) at
            /// leftOffset, topOffset; with onClick the whole item is a button.
            /// </summary>
            private static void DrawProfileItemTexture(Delegates.DelegateWithManyParameters onClick, object[] parameters, int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset, float opacity = 1.0f)
            {
                ColorHelper.SetOpacity(opacity);

                Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuProfileItem"];
                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset, topOffset, texture.width, texture.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(position, texture);
                if (onClick != null)
                {
                    ButtonHelper.Button(position, onClick, parameters);
                }

                ColorHelper.SetOpacity(1.0f);
            }

            /// <summary>
            /// The second line of a profile item: the name in light blue and, when given, the value
            /// after it in almost white.
            /// </summary>
            private static void DrawProfileParameter(string parameterName, string parameterValue, int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset, float opacity = 1.0f)
            {
                const int Spacing = 10;

                ColorHelper.SetOpacity(opacity);

                GUIStyle style = GuiMenuManager.Instance.LabelStyle;
                style.alignment = TextAnchor.UpperLeft;
                style.normal.textColor = ColorHelper.LightBlueColor;
                int top = topOffset + Consts.ProfileItemSecondLineTopOffset;
                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset, top, 600, 100, leftNotScaleFrom, topNotScaleFrom);
                LabelHelper.GuiLabel(position, parameterName, style);

                if (!string.IsNullOrEmpty(parameterValue))
                {
                    int left = leftOffset + StyleHelper.GetStringWidth(parameterName, style) + Spacing;
                    style.normal.textColor = ColorHelper.AlmostWhiteColor;
                    position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 600, 100, leftNotScaleFrom, topNotScaleFrom);
                    LabelHelper.GuiLabel(position, parameterValue, style);
                }

                ColorHelper.SetOpacity(1.0f);
            }

            /// <summary>
            /// One medal of a list inside a slider, from top: its picture, its name in orange and
            /// its description under it, in a box height tall.
            /// </summary>
            private static void DrawReward(RewardBase reward, int top, int height)
            {
                const int TextLeft = 150;
                const int RewardWidth = 650;

                Texture texture = reward.Texture;
                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, (TextLeft - texture.width) / 2, top + (height - texture.height) / 2, texture.width, texture.height, -1, -1);
                GUI.DrawTexture(position, texture);

                GUIStyle style = StyleHelper.LabelStyle;
                style.alignment = TextAnchor.UpperLeft;
                style.normal.textColor = ColorHelper.OrangeColor;
                position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TextLeft, top + 10, RewardWidth - TextLeft, 100, -1, -1);
                LabelHelper.GuiLabel(position, reward.Name, style);

                style.normal.textColor = ColorHelper.LightBlueColor;
                position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TextLeft, top + 45, RewardWidth - TextLeft, height - 45, -1, -1);
                LabelHelper.GuiLabel(position, reward.Description, style);
            }

            /// <summary>
            /// The scroll bar at the right edge of a list of medals, as tall as the rewards shown.
            /// </summary>
            private static void DrawRewardsScrollBar(GuiMenuSlider slider, int left, int top, int leftNotScaleFrom, int topNotScaleFrom, int visibleNumberOfRewards, int singleRewardHeight)
            {
                const int RewardWidth = 650;

                slider.DrawVerticalScrollBar(left + RewardWidth, top, singleRewardHeight * visibleNumberOfRewards, leftNotScaleFrom, topNotScaleFrom);
            }

            /// <summary>
            /// A weapon's icon and count (bullets, rockets, auto-locks) in a helicopter parameter
            /// row, from shiftX; returns where the next one starts. A null or empty count draws
            /// nothing.
            /// </summary>
            private static int DrawWeaponIconsWithValue(string value, Texture weaponIcon, int top, int pLeft, int shiftX)
            {
                const int Spacing = 5;
                const int SpaceAfter = 15;

                if (string.IsNullOrEmpty(value))
                {
                    return shiftX;
                }

                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, shiftX, top + 2, weaponIcon.width, weaponIcon.height);
                GUI.DrawTexture(position, weaponIcon);
                shiftX += weaponIcon.width + Spacing;

                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = ColorHelper.AlmostWhiteColor;
                position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, shiftX, top, 500, 100);
                LabelHelper.GuiLabel(position, value, style);

                return shiftX + StyleHelper.GetStringWidth(value, style) + SpaceAfter;
            }
        }
    }
}
