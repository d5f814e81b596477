/*
 * Draws Unity immediate-mode menu widgets: textured buttons in several variants, a slider with
 * label, value text and hint, and one row of a player statistics table with optional tournament
 * lines, avatar and add-friend button. The button wrappers fill in fixed coordinates and flags and
 * hand off to DrawRightButtonsOnAnyWindow, which picks a texture, hit-tests, draws and labels.
 * DrawStatisticsItem stacks its lines by adding a fixed spacing to a running vertical offset. It
 * lays out each line with helpers whose returned widths feed stored per-line left offsets, so each
 * line is recentred in a 700-unit span on the next call. Every method calls UnityEngine.GUI
 * drawing functions, so each must run inside an OnGUI pass.
 */
using Assets.Resources.Objects.Helicopters.Scripts;

using Assets.Scripts.Localization;
using Assets.Scripts.PrefabBuilders;

using JsonFx.Json;

using Plugins;
using Plugins.GameCenter;
using Plugins.TournamentUtils;

using UnityEngine;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    using GUI = UnityEngine.GUI; // the engine's, not the namespace Irrelevant.Assets.Scripts.GUI
    public static partial class GuiMenuCommon
    {
        public static partial class Draw
        {
            /// <summary>
            /// Draws one textured button with a label, and when enabled runs onClick through
            /// ButtonHelper.Button on a hit region larger than the drawn image. Texture choice is
            /// layered: isRight and isMarked pick the base, then backSlash, isOrangeLabel and
            /// isCentralButton each overwrite it in that order, so the central-button texture wins
            /// over all the others. The label colour depends on isEnabled combined with
            /// invertEnabledColor. The last two coordinates are the container origin and are passed
            /// unchanged to every RectHelper.CreateScaledRect call.
            /// </summary>
            public static void DrawRightButtonsOnAnyWindow(
                Delegates.DelegateWithManyParameters onClick,
                object[] parameters,
                string label,
                int windowLeft,
                int windowTop,
                int containerLeftNotScaleFrom,
                int containerTopNotScaleFrom,
                int buttonLeftOffset,
                int buttonTopOffset,
                bool isRight,
                TextAnchor textAnchor,
                bool isOrangeLabel = false,
                bool isCentralButton = false,
                bool isEnabled = true,
                bool createButtonAnyway = false,
                bool isMarked = false,
                bool invertEnabledColor = false,
                bool backSlash = false,
                bool drawNewIcon = false)
            {
                // The font size is set before any label work so the label drawn at the end uses 30
                // pt whatever an earlier widget left behind.
                FontHelper.SetFontSize(FontSize.Pt30);

                // Base texture: right or right-left shape, each with a marked variant; the flags
                // checked below can replace it.
                var buttonTexture = isRight
                                        ? isMarked
                                              ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightButtonMarked"]
                                              : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightButton"]
                                        : isMarked
                                            ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightLeftButtonMarked"]
                                            : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightLeftButton"];

                // backSlash replaces the base texture with the left-button shape, whatever isRight
                // and isMarked chose.
                if (backSlash)
                {
                    buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftButton"];
                }

                // The orange confirm label texture overrides backSlash; isOrangeLabel also
                // switches the label colour to orange further down.
                if (isOrangeLabel)
                {
                    buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmLabel"];
                }

                // Checked last, so a central button always shows a confirm texture, marked or
                // plain, even when isOrangeLabel or backSlash is also set.
                if (isCentralButton)
                {
                    buttonTexture = isMarked
                                        ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmButtonMarked"]
                                        : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmButton"];
                }

                // Assigned only when enabled; a disabled button has no hit region, so onClick can
                // never run and only the image and label are drawn.
                Rect rectToFindClick;

                if (isEnabled)
                {
                    // The click region starts 30 units above the drawn image and is 33 units
                    // taller, so it reaches 3 units below the image bottom. For a 60-unit-high
                    // texture at top T the region spans T-30 to T+63.
                    rectToFindClick = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        windowLeft + buttonLeftOffset,
                        windowTop + buttonTopOffset - 30,
                        buttonTexture.width,
                        buttonTexture.height + 33,
                        containerLeftNotScaleFrom,
                        containerTopNotScaleFrom);

                    // The extended region replaces the normal one: it starts 20 left and 50 above
                    // the image, and is 100 wider and 100 taller. It therefore reaches 80 units
                    // past the right edge and 50 below the bottom; for a texture 150 by 60 at (L,
                    // T) it covers L-20 to L+230 and T-50 to T+110.
                    if (AlertHelper.NeedToExtendButtonRegion)
                    {
                        rectToFindClick = RectHelper.CreateScaledRect(
                            ScaleType.ScalePosition,
                            windowLeft + buttonLeftOffset - 20,
                            windowTop + buttonTopOffset - 50,
                            buttonTexture.width + 100,
                            buttonTexture.height + 100,
                            containerLeftNotScaleFrom,
                            containerTopNotScaleFrom);
                    }

                    const bool SomeParameter = true;

                    // The hit test runs before the texture is drawn, so a press found this frame
                    // can still swap in the pushed image below.
                    var buttonPressed = ButtonHelper.Button(
                        rectToFindClick, onClick, parameters, null, null, SomeParameter, createButtonAnyway);

                    // Marked buttons keep their marked image when pressed; only unmarked ones
                    // switch to a pushed texture.
                    if (buttonPressed && !isMarked)
                    {
                        // The pushed texture again depends on isRight, with backSlash and then
                        // isCentralButton overriding it. No orange-label pushed image exists, so
                        // an orange-label button takes the plain right or right-left pushed
                        // texture.
                        buttonTexture = isRight
                                            ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightButtonPushed"]
                                            : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightLeftButtonPushed"];

                        if (backSlash)
                        {
                            buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftButtonPushed"];
                        }

                        if (isCentralButton)
                        {
                            buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmButtonPushed"];
                        }
                    }
                }

                // The drawn rect uses the texture's own size at the unshifted offsets, unlike the
                // enlarged hit region above.
                var rectToDraw = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    windowLeft + buttonLeftOffset,
                    windowTop + buttonTopOffset,
                    buttonTexture.width,
                    buttonTexture.height,
                    containerLeftNotScaleFrom,
                    containerTopNotScaleFrom);

                GUI.DrawTexture(rectToDraw, buttonTexture);

                var labelStyle = StyleHelper.LabelStyle;

                // This condition is an exclusive-or of isEnabled and invertEnabledColor: when
                // exactly one holds, the label is almost-white, or orange for an orange label.
                // With invertEnabledColor set, a disabled button therefore looks like a normal
                // enabled one.
                if ((isEnabled && !invertEnabledColor) || (!isEnabled && invertEnabledColor))
                {
                    labelStyle.normal.textColor = isOrangeLabel ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                }
                else if (isEnabled && invertEnabledColor)
                {
                    labelStyle.normal.textColor = ColorHelper.GreyColor;
                }
                else
                {
                    labelStyle.normal.textColor = ColorHelper.DarkGreyColor;
                }

                // Both alignment and colour are written on every call because the style comes from
                // StyleHelper.LabelStyle, which other widgets also configure.
                labelStyle.alignment = textAnchor;

                // Left-aligned text is indented 38 units from the button's left edge; centred and
                // right-aligned text start at the edge.
                var labelLeft = textAnchor == TextAnchor.UpperCenter
                                    ? windowLeft + buttonLeftOffset
                                    : textAnchor == TextAnchor.UpperLeft
                                        ? windowLeft + buttonLeftOffset + 38
                                        : windowLeft + buttonLeftOffset;

                // The label width is adjusted per anchor: centred text gets the texture width plus
                // 20 for right buttons or minus 20 for others, and right-aligned text gets width
                // minus 20. For a 150-wide texture that is 170 or 130 centred, 130 right-aligned
                // and 150 left-aligned.
                var labelWidth = textAnchor == TextAnchor.UpperCenter
                                     ? buttonTexture.width + (isRight ? 20 : -20)
                                     : textAnchor == TextAnchor.UpperRight
                                         ? buttonTexture.width - 20
                                         : buttonTexture.width;

                // The label sits Consts.MainWindowBottomButtonNameTopOffset below the button top
                // and uses the texture height, so its vertical place within the button comes from
                // that constant.
                rectToDraw = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    labelLeft,
                    windowTop + buttonTopOffset + Consts.MainWindowBottomButtonNameTopOffset,
                    labelWidth,
                    buttonTexture.height,
                    containerLeftNotScaleFrom,
                    containerTopNotScaleFrom);

                LabelHelper.GuiLabel(rectToDraw, label, labelStyle);
            }

            /// <summary>
            /// Variant for the right-left button shape: the callee receives isRight false, so the
            /// right-left textures, and their marked or pushed forms, are chosen.
            /// </summary>
            public static void DrawRightLeftButtonOnAnyWindow(
                Delegates.DelegateWithManyParameters onClick,
                object[] parameters,
                string label,
                int windowLeft,
                int windowTop,
                int containerLeftNotScaleFrom,
                int containerTopNotScaleFrom,
                int buttonLeftOffset,
                int buttonTopOffset,
                TextAnchor textAnchor,
                bool isOrangeLabel = false,
                bool isCentralButton = false,
                bool isEnabled = true,
                bool createButtonAnyway = false,
                bool invertEnabledColor = false,
                bool isMarked = false,
                bool drawNewIcon = false)
            {
                var backSlash = drawNewIcon;

                // Arguments go through in the callee's order with isRight false and backSlash
                // false. Note that invertEnabledColor and isMarked are declared in swapped order
                // here compared with the callee and are placed by position accordingly.
                DrawRightButtonsOnAnyWindow(
                    onClick,
                    parameters,
                    label,
                    windowLeft,
                    windowTop,
                    containerLeftNotScaleFrom,
                    containerTopNotScaleFrom,
                    buttonLeftOffset,
                    buttonTopOffset,
                    false,
                    textAnchor,
                    isOrangeLabel,
                    isCentralButton,
                    isEnabled,
                    createButtonAnyway,
                    isMarked,
                    invertEnabledColor,
                    false,
                    backSlash);
            }

            /// <summary>
            /// Fixes the right-left button to the main window: window origin (120, 63), main-window
            /// container origin and offsets from Consts, centred text, no orange label and no
            /// central styling.
            /// </summary>
            public static void DrawRightLeftButtonOnMainWindow(
                Delegates.DelegateWithManyParameters onClick,
                object[] parameters,
                string label,
                bool invertEnabledColor = false,
                bool isMarked = false,
                bool createButtonAnyway = false,
                bool isEnabled = true)
            {
                DrawRightLeftButtonOnAnyWindow(
                    onClick,
                    parameters,
                    label,
                    120,
                    63,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom,
                    Consts.MainWindowRightLeftButtonLeftOffset,
                    Consts.MainWindowRightButtonTopOffset,
                    TextAnchor.UpperCenter,
                    false,
                    false,
                    isEnabled,
                    createButtonAnyway,
                    invertEnabledColor,
                    isMarked);
            }

            /// <summary>
            /// Draws two buttons, or three when drawCenterButton is set, in one horizontal row at
            /// vertical position top. The group's origin doubles as the container origin. The left
            /// button uses the right-left shape, the right one the right shape, and the optional
            /// middle one the central confirm texture.
            /// </summary>
            public static void DrawRightLeftButtonsAtCenter(
                Delegates.DelegateWithManyParameters onClickLeft,
                object[] parametersLeft,
                string labelLeft,
                bool isEnabledLeft,
                Delegates.DelegateWithManyParameters onClickRight,
                object[] parametersRight,
                string labelRight,
                bool isEnabledRight,
                int top = 70,
                bool createButtonAnyway = false,
                bool drawCenterButton = false,
                Delegates.DelegateWithManyParameters onClickCenter = null,
                object[] parametersCenter = null,
                string labelCenter = null,
                bool isEnabledCenter = true)
            {
                // Fixed horizontal anchor of the group; it moves left by the centre-button spacing
                // when a middle button is added.
                var windowLeft = 596;
                var buttonLeftOffset = 0;

                var buttonRightOffset = 154;
                var buttonRight = buttonRightOffset;

                var buttonCenterOffset = 182;

                // Without a centre button the right button sits 154 units from the group origin.
                // With one, the centre takes 154 and the right moves to 154 + 182 = 336.
                var buttonCenter = drawCenterButton ? buttonRightOffset + buttonCenterOffset : buttonRightOffset;

                // Shifting the origin left by 182 keeps the wider row in place. With three buttons
                // the origin is 414, so the buttons start at 414, 568 and 750; with two they start
                // at 596 and 750, so the right button's position is the same in both layouts.
                if (drawCenterButton)
                {
                    windowLeft -= buttonCenterOffset;
                }

                DrawRightButtonsOnAnyWindow(
                    onClickLeft,
                    parametersLeft,
                    labelLeft,
                    windowLeft,
                    top,
                    windowLeft,
                    top,
                    buttonLeftOffset,
                    0,
                    false,
                    TextAnchor.UpperCenter,
                    false,
                    false,
                    isEnabledLeft,
                    createButtonAnyway);

                if (drawCenterButton)
                {
                    // The centre button passes isRight true and isCentralButton true, so it gets
                    // the confirm texture and a centred label 20 units wider than the texture.
                    DrawRightButtonsOnAnyWindow(
                        onClickCenter,
                        parametersCenter,
                        labelCenter,
                        windowLeft,
                        top,
                        windowLeft,
                        top,
                        buttonRight,
                        0,
                        true,
                        TextAnchor.UpperCenter,
                        false,
                        true,
                        isEnabledCenter,
                        createButtonAnyway);
                }

                // The right button is placed at buttonCenter, which holds the right-button offset,
                // 154 or 336 depending on whether a middle button exists.
                DrawRightButtonsOnAnyWindow(
                    onClickRight,
                    parametersRight,
                    labelRight,
                    windowLeft,
                    top,
                    windowLeft,
                    top,
                    buttonCenter,
                    0,
                    true,
                    TextAnchor.UpperCenter,
                    false,
                    false,
                    isEnabledRight,
                    createButtonAnyway);
            }

            /// <summary>
            /// Draws the site button at a fixed left of 49 on the main window, level with the main
            /// window's right buttons plus topOffset. Clicks go to Click.GoToChaosSiteSupport with
            /// no parameters.
            /// </summary>
            public static void DrawSiteButton(bool createButtonAnyway = false, int topOffset = 0)
            {
                var buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonSite"];

                var buttonRect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    49,
                    63 + Consts.MainWindowRightButtonTopOffset + topOffset,
                    buttonTexture.width,
                    buttonTexture.height,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom);

                // The texture is drawn before the hit test and the result of ButtonHelper.Button
                // is discarded, so this button has no pushed or marked image.
                GUI.DrawTexture(buttonRect, buttonTexture);

                const bool SomeParameter = true;

                ButtonHelper.Button(
                    buttonRect,
                    Click.GoToChaosSiteSupport,
                    null,
                    null,
                    null,
                    SomeParameter,
                    createButtonAnyway);
            }

            /// <summary>
            /// Draws an orange caption, an optional value text to its right, a horizontal slider
            /// below them and an optional grey hint over the slider track. The slider position is
            /// read from and written back through value, so the caller must keep the variable
            /// between frames for the slider to move.
            /// </summary>
            public static void DrawSlider(
                int left,
                int top,
                string label,
                string text,
                ref float value,
                float minValue,
                float maxValue,
                bool isLong,
                bool isBigSlider,
                string hint = null,
                bool isLeftNotRight = true,
                bool notOnScroll = false)
            {
                // With notOnScroll false the container origin stays (0, 0); with it set, the main
                // window's unscaled origin is used instead.
                var x = 0;
                var y = 0;

                if (notOnScroll)
                {
                    x = Consts.MainWindowLeftNotScaleFrom;
                    y = Consts.MainWindowTopNotScaleFrom;
                }

                // The slider track is drawn 37 units below the caption top; the hint uses this
                // same step plus its own shift.
                var sliderTop = 37;

                var labelShift = 10;

                var textShift = 14;

                FontHelper.SetFontSize(FontSize.Pt36);

                var labelStyle = StyleHelper.LabelStyle;

                labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;

                // CalcSize measures in scaled screen pixels, so dividing by
                // DeviceMultipliers.SizeMultiplier turns the width back into layout units for
                // CreateScaledRect. For example, 200 pixels at multiplier 2 becomes 100 units,
                // which places the value text at left + 10 + 100 + 14 = left + 124.
                var labelWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(label)).x / DeviceMultipliers.SizeMultiplier);

                var rectToDraw = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition, left + labelShift + labelWidth + textShift, top, 500, 100, x, y);

                // A null text skips the value label, but the caption is still measured so the
                // layout stays the same.
                if (text != null)
                {
                    LabelHelper.GuiLabel(rectToDraw, text, labelStyle);
                }

                var sliderBackTexture = isLong
                                            ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBackBig"]
                                            : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBack"];

                // A new style is built on each call from the built-in "horizontalslider" style.
                // Its fixed width and height are scaled by the device multiplier because GUIStyle
                // sizes are in screen pixels. The negative left and right padding lets the thumb
                // travel slightly past both ends of the background; the explicit Texture2D cast
                // throws if the stored texture is of another Texture type.
                var sliderBackStyle = new GUIStyle("horizontalslider")
                {
                    normal =
                                   {
                                       background =
                                           (Texture2D)sliderBackTexture
                                   },
                    fixedWidth = sliderBackTexture.width * DeviceMultipliers.SizeMultiplier,
                    fixedHeight = 58f * DeviceMultipliers.SizeMultiplier,
                    padding =
                                   {
                                       left =
                                           (int)(-8f * DeviceMultipliers.SizeMultiplier),
                                       right =
                                           (int)(-7f * DeviceMultipliers.SizeMultiplier)
                                           ,
                                       top =
                                           (int)(4f * DeviceMultipliers.SizeMultiplier)
                                   }
                };

                // isBigSlider picks the thumb image independently of isLong, which picks the
                // track, so any combination of the two is possible.
                var sliderThumbTexture = isBigSlider
                                             ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBigThumb"]
                                             : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderThumb"];

                var sliderThumbStyle = new GUIStyle("horizontalsliderthumb")
                {
                    normal =
                                    {
                                        background
                                            =
                                            (Texture2D)sliderThumbTexture
                                    },
                    fixedWidth = sliderThumbTexture.width * DeviceMultipliers.SizeMultiplier,
                    fixedHeight = 50f * DeviceMultipliers.SizeMultiplier
                };

                // The slider rect uses the track texture's size in layout units, while the styles
                // above fix the drawn size in pixels.
                rectToDraw = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition, left, top + sliderTop, sliderBackTexture.width, sliderBackTexture.height, x, y);

                // HorizontalSlider returns the possibly dragged value, clamped by Unity to the
                // range between minValue and maxValue, and it is stored straight into the ref
                // parameter.
                value = GUI.HorizontalSlider(rectToDraw, value, minValue, maxValue, sliderBackStyle, sliderThumbStyle);

                // The hint is drawn after the slider, so its text lies over the track.
                if (hint != null)
                {
                    const int DistanceBetweenSliderEdgeAndTextEdge = 15;

                    labelStyle.normal.textColor = ColorHelper.LightGreyColor;

                    // For right-aligned hints the alignment changes here; for left-aligned ones it
                    // stays as it is until the reset before the caption.
                    if (!isLeftNotRight)
                    {
                        labelStyle.alignment = TextAnchor.UpperRight;
                    }

                    const int TopSliderHintShift = 9;

                    // Left-aligned hints move 15 units right of the track's left edge;
                    // right-aligned hints keep the left edge but lose 15 units of width, so the
                    // text ends 15 units before the track's right end.
                    rectToDraw = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        left + (isLeftNotRight ? DistanceBetweenSliderEdgeAndTextEdge : 0),
                        top + TopSliderHintShift + sliderTop,
                        sliderBackTexture.width - (!isLeftNotRight ? DistanceBetweenSliderEdgeAndTextEdge : 0),
                        sliderBackTexture.height,
                        x,
                        y);

                    LabelHelper.GuiLabel(rectToDraw, hint, labelStyle);
                }

                // The caption is drawn last, so colour and alignment are set back to orange and
                // upper-left here, undoing any change made for the hint.
                labelStyle.normal.textColor = ColorHelper.OrangeColor;

                labelStyle.alignment = TextAnchor.UpperLeft;

                rectToDraw = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + labelShift, top, 750, 100, x, y);

                LabelHelper.GuiLabel(rectToDraw, label, labelStyle);
            }

            /// <summary>
            /// Draws one row of a statistics table: background, place number, rank and helicopter
            /// icon, right caption, stat lines and optional avatar with add-friend button. isBig
            /// picks the tall multi-line layout over the single-line one. Inside the big layout,
            /// needToDrawMyTournamentBox, needToDrawCap and tournamentStake choose which lines
            /// appear. Stat lines are spaced by a running vertical offset, and three stored left
            /// offsets are recomputed on each call so each line ends up centred.
            /// </summary>
            public static void DrawStatisticsItem(
                int playerUserId,
                string facebookUserId,
                int gameCenterUserId,
                bool isMine,
                bool isBig,
                int topOffset,
                string number,
                Rank? rank,
                string captionRight,
                Color userColor,
                int earnedMoney,
                int earnedExperience,
                int frags,
                int death,
                string line1OrangePart,
                string line1WhitePart,
                bool hasGottenGold,
                HelicopterModelType? helicopterModelType,
                bool needToDrawMyTournamentBox = false,
                bool needToDrawCap = false,
                string tournamentRoundResultString = null,
                Texture placeTexture = null,
                int tournamentStake = 0,
                int tournamentReward = 0)
            {
                // An avatar slot exists only for a positive player id that also has a non-empty
                // Facebook id or a positive Game Center id.
                var needToDrawFacebookPicture = playerUserId > 0
                                                && (!string.IsNullOrEmpty(facebookUserId)
                                                    || gameCenterUserId > 0);

                // The background widens by 62 units when an avatar is shown and by 18 otherwise,
                // so the avatar at the right end still has background under it.
                var textOffset = needToDrawFacebookPicture ? 6 * 10 + 2 : 18;

                var rankString = rank.HasValue ? RankHelper.GetRankString(rank.Value) : null;

                var texture = isBig
                                  ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuStatisticsBig4Lines"]
                                  : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuStatisticsSmall"];

                var top = topOffset;

                // The row's left position and both container-origin arguments are zero, so all
                // later coordinates are absolute horizontal positions plus the row's top.
                var x = 0;

                var y = 0;

                const int Z = 0;

                var rectToDraw = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition, x, top, texture.width + textOffset, texture.height, y, Z);

                GUI.DrawTexture(rectToDraw, texture);

                var style = StyleHelper.LabelStyle;

                if (isBig && rank.HasValue)
                {
                    // The rank image appears only in the big layout; the small layout shows the
                    // rank only as text.
                    DrawProfileRankTexture(rank.Value, y, Z, x + 27, top);
                }

                // The place number is skipped when null or empty, and nothing else in the row
                // shifts because of it.
                if (!string.IsNullOrEmpty(number))
                {
                    FontHelper.SetFontSize(FontSize.Pt36);

                    // The Gost58 font is assigned to the global GUI skin only when the size
                    // multiplier is strictly between 0.9 and 0.94; at any other multiplier the
                    // current skin font is kept.
                    if (DeviceMultipliers.SizeMultiplier < 0.94f
                        && DeviceMultipliers.SizeMultiplier
                        > 0.9f)
                    {
                        GUI.skin.font = CommonGameObject.Instance.GameFonts["GUI/Fonts/Gost58"];
                    }

                    // The rect starts 50 units above the row and is 164 high in the big layout or
                    // 158 in the small one; with middle alignment the number is centred around top
                    // + 32 or top + 29.
                    rectToDraw = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition, x + 15, top - 50, 500, (isBig ? 64 : 58) + 100, y, Z);

                    style.normal.textColor = isMine ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;

                    style.alignment = TextAnchor.MiddleLeft;

                    LabelHelper.GuiLabel(rectToDraw, number, style);

                    // Alignment goes back to upper-left so the rank and stat labels below start
                    // from a known state.
                    style.alignment = TextAnchor.UpperLeft;
                }

                if (isBig)
                {
                    // The rank text sits 245 units in and 9 down. The helicopter icon depends on
                    // it and is drawn only when a rank string exists.
                    if (!string.IsNullOrEmpty(rankString))
                    {
                        FontHelper.SetFontSize(FontSize.Pt36);

                        const int RankLeftOffset = 245;

                        rectToDraw = RectHelper.CreateScaledRect(
                            ScaleType.ScalePosition, x + RankLeftOffset, top + 9, 500, 100, y, Z);

                        style.normal.textColor = ColorHelper.LightGreyColor;

                        LabelHelper.GuiLabel(rectToDraw, rankString, style);

                        if (helicopterModelType != null)
                        {
                            var helicopterTexture = Hangar.GetTextureForHelicopter(helicopterModelType.Value);

                            // The helicopter icon is drawn at half its texture size, 10 units
                            // after the measured rank text, and centred in a 58-unit band. A
                            // 40-unit-high texture becomes 20 high at top + (58 - 20) / 2 = top +
                            // 19.
                            rectToDraw = RectHelper.CreateScaledRect(
                                ScaleType.ScalePosition,
                                x + RankLeftOffset + StyleHelper.GetStringWidth(rankString, style) + 10,
                                top + (58 - helicopterTexture.height / 2) / 2,
                                helicopterTexture.width / 2,
                                helicopterTexture.height / 2,
                                y,
                                Z);

                            GUI.DrawTexture(rectToDraw, helicopterTexture);
                        }
                    }

                    if (!string.IsNullOrEmpty(captionRight))
                    {
                        FontHelper.SetFontSize(FontSize.Pt36);

                        // The caption is right-aligned inside a 500-wide rect ending at 647, so
                        // its text always ends at 647; the rect starts at 147.
                        var captionRightStartOffset = x + 647;

                        var captionRightLabelWidth = 500;

                        var captionRightLabelLeft = captionRightStartOffset - captionRightLabelWidth;

                        rectToDraw = RectHelper.CreateScaledRect(
                            ScaleType.ScalePosition, captionRightLabelLeft, top + 9, captionRightLabelWidth, 100, y, Z);

                        style.normal.textColor = userColor;

                        style.alignment = TextAnchor.UpperRight;

                        LabelHelper.GuiLabel(rectToDraw, captionRight, style);
                    }
                }

                // Stat lines use 30 pt, set once here for the helpers called below.
                FontHelper.SetFontSize(FontSize.Pt30);

                // returnValue is the running vertical offset below the row's top: stat lines begin
                // 70 units down in the big layout and 12 in the small one, and each line adds
                // LineSpace.
                var returnValue = isBig ? 70 : 12;

                style.alignment = TextAnchor.UpperLeft;

                var lineOffset = isBig ? 33 : 82;

                if (isBig)
                {
                    const int LineSpace = 49;

                    // Inside the big layout, three variants follow: the cap variant, a stake
                    // variant when tournamentStake is positive, and a result variant otherwise.
                    if (needToDrawMyTournamentBox)
                    {
                        // Cap variant: the place texture drawn on a cap at the left, stake and
                        // reward at 450 each with a small gold icon, then frags/deaths/crashes and
                        // money/XP lines.
                        if (needToDrawCap)
                        {
                            DrawTournamentCap(0, top + returnValue, placeTexture);

                            var title = LocalizationManager.ToLocalizedString(LocalizationKey.Stake);

                            var content = MoneyHelper.GetFormattedMoneyString(tournamentStake);

                            DrawStatisticsParameter(
                                450,
                                top + returnValue,
                                title,
                                content,
                                y,
                                Z,
                                true,
                                false,
                                700,
                                20,
                                CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"],
                                5);

                            returnValue += LineSpace;

                            title = LocalizationManager.ToLocalizedString(LocalizationKey.Reward);

                            content = MoneyHelper.GetFormattedMoneyString(tournamentReward);

                            DrawStatisticsParameter(
                                450,
                                top + returnValue,
                                title,
                                content,
                                y,
                                Z,
                                true,
                                false,
                                700,
                                20,
                                CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"],
                                5);

                            returnValue += LineSpace;

                            // The line starts from the offset stored by the previous call; below,
                            // the drawn width is measured and the offset is recomputed.
                            lineOffset = fragsAndDeathsLeftOffset;

                            // The crash count is the pilot's profile total minus
                            // GameContent.Instance.MyCrashesByThisRound; without a GameContent
                            // instance it is 0.
                            var currentCrashesCount = 0;

                            if (GameContent.Instance != null)
                            {
                                currentCrashesCount = Profile.Pilot.Crashes - GameContent.Instance.MyCrashesByThisRound;
                            }

                            var deathsWithoutCrashes = death - currentCrashesCount;

                            // Crashes are taken out of the death count only when both the crash
                            // count and the remaining deaths are non-negative. For example, death
                            // 5 and crashes 2 show 3 deaths and 2 crashes. Death 5 and crashes 7
                            // show 5 deaths and no crash column, because the last argument is then
                            // false.
                            if (currentCrashesCount < 0 || deathsWithoutCrashes < 0)
                            {
                                deathsWithoutCrashes = death;
                            }

                            lineOffset += DrawStatisticsParameterFragsAndDeathsAndCrashes(
                                x + lineOffset,
                                top + returnValue,
                                frags,
                                deathsWithoutCrashes,
                                currentCrashesCount,
                                currentCrashesCount >= 0 && !(death - currentCrashesCount < 0));

                            // The stored offset becomes (700 - drawn width) / 2, so the next call
                            // starts this line centred in 700 units. A 300-wide line gives an
                            // offset of 200; any width change takes effect one call later.
                            fragsAndDeathsLeftOffset = (700 - (lineOffset - fragsAndDeathsLeftOffset)) / 2;

                            returnValue += LineSpace;

                            lineOffset = earnedMoneyAndXpLeftOffset;

                            lineOffset += DrawStatisticsParameterMoneyAndXp(
                                x + lineOffset, top + returnValue, earnedMoney, earnedExperience);

                            // The money and XP line is recentred the same way, using its own
                            // stored offset.
                            earnedMoneyAndXpLeftOffset = (700 - (lineOffset - earnedMoneyAndXpLeftOffset)) / 2;
                        }
                        else if (tournamentStake > 0)
                        {
                            var title = string.Empty;

                            var content = tournamentRoundResultString;

                            // An empty title leaves only the result string; the 710 and 10
                            // arguments are passed as given to DrawStatisticsParameter.
                            DrawStatisticsParameter(x, top + returnValue, title, content, y, Z, true, true, 710, 10);

                            returnValue += LineSpace;

                            lineOffset = stakeAndRewardLeftOffset;

                            lineOffset += DrawStatisticsParameterStakeAndReward(
                                x + lineOffset, top + returnValue, tournamentStake, tournamentReward);

                            // The stake and reward line keeps its own stored offset and is
                            // recentred in 700 units like the other lines.
                            stakeAndRewardLeftOffset = (700 - (lineOffset - stakeAndRewardLeftOffset)) / 2;

                            returnValue += LineSpace;

                            lineOffset = fragsAndDeathsLeftOffset;

                            var currentCrashesCount = 0;

                            if (GameContent.Instance != null)
                            {
                                currentCrashesCount = Profile.Pilot.Crashes - GameContent.Instance.MyCrashesByThisRound;
                            }

                            var deathsWithoutCrashes = death - currentCrashesCount;

                            if (currentCrashesCount < 0 || deathsWithoutCrashes < 0)
                            {
                                deathsWithoutCrashes = death;
                            }

                            lineOffset += DrawStatisticsParameterFragsAndDeathsAndCrashes(
                                x + lineOffset,
                                top + returnValue,
                                frags,
                                deathsWithoutCrashes,
                                currentCrashesCount,
                                currentCrashesCount >= 0 && !(death - currentCrashesCount < 0));

                            fragsAndDeathsLeftOffset = (700 - (lineOffset - fragsAndDeathsLeftOffset)) / 2;

                            returnValue += LineSpace;

                            lineOffset = earnedMoneyAndXpLeftOffset;

                            lineOffset += DrawStatisticsParameterMoneyAndXp(
                                x + lineOffset, top + returnValue, earnedMoney, earnedExperience);

                            earnedMoneyAndXpLeftOffset = (700 - (lineOffset - earnedMoneyAndXpLeftOffset)) / 2;
                        }
                        else
                        {
                            var title = string.Empty;

                            var content = tournamentRoundResultString;

                            DrawStatisticsParameter(x, top + returnValue, title, content, y, Z, true, true, 710, 10);

                            returnValue += LineSpace;

                            lineOffset = fragsAndDeathsLeftOffset;

                            var currentCrashesCount = 0;

                            if (GameContent.Instance != null)
                            {
                                currentCrashesCount = Profile.Pilot.Crashes - GameContent.Instance.MyCrashesByThisRound;
                            }

                            var deathsWithoutCrashes = death - currentCrashesCount;

                            if (currentCrashesCount < 0 || deathsWithoutCrashes < 0)
                            {
                                deathsWithoutCrashes = death;
                            }

                            lineOffset += DrawStatisticsParameterFragsAndDeathsAndCrashes(
                                x + lineOffset,
                                top + returnValue,
                                frags,
                                deathsWithoutCrashes,
                                currentCrashesCount,
                                currentCrashesCount >= 0 && !(death - currentCrashesCount < 0));

                            fragsAndDeathsLeftOffset = (700 - (lineOffset - fragsAndDeathsLeftOffset)) / 2;

                            returnValue += LineSpace;

                            lineOffset = earnedMoneyAndXpLeftOffset;

                            lineOffset += DrawStatisticsParameterMoneyAndXp(
                                x + lineOffset, top + returnValue, earnedMoney, earnedExperience);

                            earnedMoneyAndXpLeftOffset = (700 - (lineOffset - earnedMoneyAndXpLeftOffset)) / 2;

                            returnValue += LineSpace;

                            // The final line's icon argument is null unless hasGottenGold is set,
                            // so the gold texture appears only for that case.
                            DrawStatisticsParameter(
                                x,
                                top + returnValue,
                                line1OrangePart,
                                line1WhitePart,
                                y,
                                Z,
                                true,
                                true,
                                700,
                                10,
                                hasGottenGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"] : null,
                                5);
                        }
                    }
                    else
                    {
                        lineOffset = fragsAndDeathsLeftOffset;

                        var currentCrashesCount = 0;

                        if (GameContent.Instance != null)
                        {
                            currentCrashesCount = Profile.Pilot.Crashes - GameContent.Instance.MyCrashesByThisRound;
                        }

                        var deathsWithoutCrashes = death - currentCrashesCount;

                        if (currentCrashesCount < 0 || deathsWithoutCrashes < 0)
                        {
                            deathsWithoutCrashes = death;
                        }

                        lineOffset += DrawStatisticsParameterFragsAndDeathsAndCrashes(
                            x + lineOffset,
                            top + returnValue,
                            frags,
                            deathsWithoutCrashes,
                            currentCrashesCount,
                            currentCrashesCount >= 0 && !(death - currentCrashesCount < 0));

                        fragsAndDeathsLeftOffset = (700 - (lineOffset - fragsAndDeathsLeftOffset)) / 2;

                        // This call receives the row top, the line spacing and the current offset,
                        // and its result replaces returnValue, so the line after it is placed from
                        // whatever offset it returns.
                        returnValue = DrawStatisticsParameterMoneyAndXpForMultiplayer(
                            x, top, earnedMoney, earnedExperience, LineSpace, returnValue);

                        returnValue += LineSpace;

                        DrawStatisticsParameter(
                            x,
                            top + returnValue,
                            line1OrangePart,
                            line1WhitePart,
                            y,
                            Z,
                            true,
                            true,
                            700,
                            10,
                            hasGottenGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"] : null,
                            5);
                    }
                }
                else
                {
                    // Small layout: one frags/deaths line with the raw death count and the crash
                    // column turned off; the returned width moves lineOffset to the line's end.
                    lineOffset += DrawStatisticsParameterFragsAndDeathsAndCrashes(
                        x + lineOffset, top + returnValue, frags, death, 0, false);

                    // The helicopter icon follows the stat line at a 5-unit gap, at half size,
                    // centred vertically on the small background texture.
                    if (helicopterModelType != null)
                    {
                        var helicopterTexture = Hangar.GetTextureForHelicopter(helicopterModelType.Value);

                        rectToDraw = RectHelper.CreateScaledRect(
                            ScaleType.ScalePosition,
                            x + lineOffset + 5,
                            top + (texture.height - helicopterTexture.height / 2) / 2,
                            helicopterTexture.width / 2,
                            helicopterTexture.height / 2,
                            y,
                            Z);

                        GUI.DrawTexture(rectToDraw, helicopterTexture);
                    }

                    // The rank and caption share a 550 boundary: the rank text is right-aligned to
                    // end at 540, and the caption is left-aligned starting at 550, leaving a
                    // 10-unit gap.
                    const int DrawRankOffset = 550;

                    if (!string.IsNullOrEmpty(rankString))
                    {
                        FontHelper.SetFontSize(FontSize.Pt36);

                        const int RankOffset = 10;

                        var captionRightStartOffset = x + DrawRankOffset - RankOffset;

                        var captionRightLabelWidth = 500;

                        var captionRightLabelLeft = captionRightStartOffset - captionRightLabelWidth;

                        rectToDraw = RectHelper.CreateScaledRect(
                            ScaleType.ScalePosition, captionRightLabelLeft, top + 9, captionRightLabelWidth, 100, y, Z);

                        style.normal.textColor = ColorHelper.LightGreyColor;

                        style.alignment = TextAnchor.UpperRight;

                        LabelHelper.GuiLabel(rectToDraw, rankString, style);
                    }

                    if (!string.IsNullOrEmpty(captionRight))
                    {
                        FontHelper.SetFontSize(FontSize.Pt36);

                        rectToDraw = RectHelper.CreateScaledRect(
                            ScaleType.ScalePosition, x + DrawRankOffset, top + 9, 500, 100, y, Z);

                        style.normal.textColor = userColor;

                        style.alignment = TextAnchor.UpperLeft;

                        LabelHelper.GuiLabel(rectToDraw, captionRight, style);
                    }
                }

                // The avatar column is centred on 705 and vertically centred in a 58-unit band.
                if (needToDrawFacebookPicture)
                {
                    Texture facebookTexture = null;

                    var facebookHeight = 0;

                    var facebookWidth = 0;

                    // A Facebook picture is looked up only when a Facebook id exists; with only a
                    // Game Center id, the fallback texture below is used.
                    if (!string.IsNullOrEmpty(facebookUserId))
                    {
                        facebookTexture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(
                            facebookUserId, null);

                        if (facebookTexture != null)
                        {
                            // Pictures that are not exactly 100 by 100 are scaled to fit a 50 by
                            // 40 box with their proportions kept. For 200 by 100 the ratio is
                            // max(4, 2.5) = 4, giving 50 by 25. A 100 by 100 picture is instead
                            // divided by 3, giving 33 by 33.
                            if (facebookTexture.height != 100 || facebookTexture.width != 100)
                            {
                                var facebookRatio = Mathf.Max(
                                    facebookTexture.width / 50f, facebookTexture.height / 40f);

                                facebookHeight = (int)(facebookTexture.height / facebookRatio);

                                facebookWidth = (int)(facebookTexture.width / facebookRatio);
                            }
                            else
                            {
                                facebookHeight = facebookTexture.height / 3;

                                facebookWidth = facebookTexture.width / 3;
                            }
                        }
                    }

                    // Covers both a missing Facebook id and a lookup that returned null: the Game
                    // Center name texture is used at its native size.
                    if (facebookTexture == null)
                    {
                        facebookTexture =
                            GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterPlayerName"];

                        facebookHeight = facebookTexture.height;

                        facebookWidth = facebookTexture.width;
                    }

                    // For a 50 by 25 picture the rect starts at 705 - 25 = 680 and top + (58 - 25)
                    // / 2 = top + 16.
                    rectToDraw = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        705 - facebookWidth / 2,
                        top + (58 - facebookHeight) / 2,
                        facebookWidth,
                        facebookHeight,
                        y,
                        Z);

                    GUI.DrawTexture(rectToDraw, facebookTexture);

                    // The add-friend control is shown only for other players, only when Game
                    // Center use is allowed, and only for a positive Game Center id.
                    if (playerUserId != Profile.UserId && GuiMenuMain.CanUseGameCenter && gameCenterUserId > 0)
                    {
                        var frends = LorroBexCenterManager.IsFrendOfMine(gameCenterUserId);

                        var frendRequestSend = LorroBexCenterManager.IsFrendRequestSent(gameCenterUserId);

                        // Hidden once the player is already a friend or a request has been sent,
                        // so each player gets at most one pending request from this control.
                        if (!frends && !frendRequestSend)
                        {
                            var addToFrendsTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterAddToFriends"];

                            // The icon is drawn at (707, top + 34), but the clickable 37 by 39
                            // area starts at (690, top + 10), so the two are offset from each
                            // other.
                            rectToDraw = RectHelper.CreateScaledRect(
                                ScaleType.ScalePosition,
                                707,
                                top + 34,
                                addToFrendsTexture.width,
                                addToFrendsTexture.height,
                                y,
                                Z);

                            GUI.DrawTexture(rectToDraw, addToFrendsTexture);

                            rectToDraw = RectHelper.CreateScaledRect(
                                ScaleType.ScalePosition, 690, top + 10, 37, 39, y, Z);

                            const bool SomeParameter = true;

                            const bool AnotherSomeParameter = false;

                            // The Game Center id is passed in the parameter array so
                            // Click.OnAddToFriendsClick knows which player to add.
                            ButtonHelper.Button(
                                rectToDraw,
                                Click.OnAddToFriendsClick,
                                new object[] { gameCenterUserId },
                                null,
                                null,
                                SomeParameter,
                                AnotherSomeParameter);
                        }
                    }
                }
            }

            /// <summary>
            /// Draws the tournament cap 85 units from left and 3 below top, then centres
            /// placeTexture horizontally on the cap, 15 units lower. placeTexture must not be null,
            /// because its width and height are read.
            /// </summary>
            private static void DrawTournamentCap(int left, int top, Texture placeTexture)
            {
                var buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTournamentCap"];

                var buttonRect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition, left + 85, top + 3, buttonTexture.width, buttonTexture.height, 0, 0);

                GUI.DrawTexture(buttonRect, buttonTexture);
                
                buttonRect =
                RectHelper.CreateScaledRect(
                                            ScaleType.ScalePosition,
                                            left + 85 + buttonTexture.width / 2 - placeTexture.width / 2,
                                            top + 3 + 15,
                                            placeTexture.width,
                                            placeTexture.height,
                                            0,
                                            0);

                GUI.DrawTexture(buttonRect, placeTexture);
            }

            /// <summary>
            /// Draws the frags, deaths and optional crashes parameters left to right and returns
            /// the total width advanced, which callers use both to continue the line and to
            /// recentre it.
            /// </summary>
            private static int DrawStatisticsParameterFragsAndDeathsAndCrashes(
                int left, int top, int frags, int deaths, int crashes, bool needToDrawCrashes)
            {
                var returnLeft = left;

                var title = LocalizationManager.ToLocalizedString(LocalizationKey.Frags);

                var content = frags.ToString();

                // Each DrawStatisticsParameter result is added to left and used as the width of
                // what was drawn, so the next parameter starts right after it.
                left += DrawStatisticsParameter(left, top, title, content, 0, 0);

                left += 30;

                title = LocalizationManager.ToLocalizedString(LocalizationKey.Deaths);

                content = deaths.ToString();

                left += DrawStatisticsParameter(left, top, title, content, 0, 0);

                // The 30-unit gap after deaths is added even when crashes are skipped, so the
                // returned width always includes it. For example, 100-wide frags and 120-wide
                // deaths give 100 + 30 + 120 + 30 = 280.
                left += 30;

                if (needToDrawCrashes)
                {
                    title = LocalizationManager.ToLocalizedString(LocalizationKey.Crashes);

                    content = crashes.ToString();

                    left += DrawStatisticsParameter(left, top, title, content, 0, 0);
                }

                // Returning the difference from the starting left gives the width alone,
                // independent of where the line began.
                return left - returnLeft;
            }

            /// <summary>
            /// Draws earned money with a "$" title and a small silver icon, then XP, and returns
            /// the combined width. XP is formatted with the money formatter, so both numbers share
            /// one number style.
            /// </summary>
            private static int DrawStatisticsParameterMoneyAndXp(int left, int top, int money, int xp)
            {
                var returnLeft = left;

                var title = "$";

                var content = MoneyHelper.GetFormattedMoneyString(money);

                // Only the money parameter gets the extended arguments (the 700 and 15 values, the
                // silver icon and 5); XP uses the short form.
                left += DrawStatisticsParameter(
                    left,
                    top,
                    title,
                    content,
                    0,
                    0,
                    true,
                    false,
                    700,
                    15,
                    CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"],
                    5);

                left += 30;

                title = "XP";

                content = MoneyHelper.GetFormattedMoneyString(xp);

                left += DrawStatisticsParameter(left, top, title, content, 0, 0);

                // No gap is added after XP, so the returned width ends exactly at the XP text,
                // unlike the frags line, which ends with a 30-unit gap.
                return left - returnLeft;
            }
        }
    }
}
