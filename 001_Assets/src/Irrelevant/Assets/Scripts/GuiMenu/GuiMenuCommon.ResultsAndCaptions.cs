/*
 * Draws the results screens' earned-silver and experience rows, the stake and reward row, and a
 * set of shared menu widgets with Unity's immediate-mode GUI, so the calls must run inside an
 * OnGUI pass. Row drawers are chained left to right or top to bottom: DrawStatisticsParameter
 * measures the name and value and returns the width it used, and callers add that to their running
 * left. GetMyEarnedMoneyValue and GetMyEarnedXpValue strip the gold-helicopter and boost bonuses
 * back out of a total and hand the bonus-free amount back by ref. That raw amount is what the
 * buy-bonus button uses to show how much more an upgrade bonus would have given. Each drawer sets
 * the colour it needs, and where it matters the alignment, on StyleHelper.LabelStyle before
 * drawing. Coordinates are unscaled layout units that RectHelper.CreateScaledRect converts, with
 * its last two arguments naming the container origin.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Scripts;
using Assets.Scripts.Battle.Logic;
using Assets.Scripts.Localization;
using Assets.Scripts.Misc;
using Assets.Scripts.UI;
using Assets.Scripts.World.Missions.MissionObjects;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Assets.Scripts.World.Players.RoundResults;
using Assets.Scripts.World.Missions;
using Assets.Scripts.World.Players;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    using GUI = UnityEngine.GUI; // the engine's, not the namespace Irrelevant.Assets.Scripts.GUI
    public static partial class GuiMenuCommon
    {
        public static partial class Draw
        {
            /// <summary>
            /// Draws the silver row and then the experience row, each one lineHeight below the
            /// previous, and returns the advanced offset so the caller can keep stacking rows. For
            /// example, with topLineOffset 0 and lineHeight 30, silver goes at top+30, experience
            /// at top+60, and 60 is returned. Rows are centred in 700 units when the bonus is
            /// installed, because the breakdown text is longer. Otherwise they are centred in 400
            /// units, which keeps the text left of the buy button that is right-aligned inside 700.
            /// </summary>
            private static int DrawStatisticsParameterMoneyAndXpForMultiplayer(int left, int top, int earnedMoney, int earnedXp, int lineHeight, int topLineOffset) {
                // Starts at the total. GetMyEarnedMoneyValue overwrites it with the bonus-free
                // amount unless earnedMoney is -1, in which case the total is kept.
                int rawEarnedMoney = earnedMoney;
                string parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Silver);
                string parameterValue = GetMyEarnedMoneyValue(earnedMoney, ref rawEarnedMoney);
                bool drawBonusSilver = UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Silver);
                int labelWidthForAlign = drawBonusSilver ? 700 : 400;
                topLineOffset += lineHeight;
                Draw.DrawStatisticsParameter(left, top + topLineOffset, parameterName, parameterValue, 0, 0, true, true, labelWidthForAlign);
               

                // The offer appears only when the silver bonus is not installed and some silver
                // was actually earned.
                if (!drawBonusSilver && earnedMoney > 0) {
                    //вычисляем сколько сэкономят, если купят
                    int moneySavedIfUpgradeBonuesWasBought = Mathf.RoundToInt(rawEarnedMoney * (HelicopterBoosts.GetMoneyPercentage(false) - 1));
                    // The array is read by index both by the button label and by the click
                    // handler: [bonus kind, extra amount, total earned]. The -4 lifts the button
                    // to line up with the text row. If GetMoneyPercentage(false) returned 1.25 and
                    // the raw amount were 1000, the button would offer +250.
                    Draw.DrawBuyBonusButtonInMissionAndRound(false, left, top + topLineOffset - 4, new object[] { UpgradeBonus.Silver, moneySavedIfUpgradeBonuesWasBought, earnedMoney }, 0, 0, false, 700);
                }

                // Same pattern as silver: seeded with the total and replaced by the bonus-free
                // experience unless earnedXp is -1.
                int rawEarnedXp = earnedXp;
                parameterValue = GetMyEarnedXpValue(earnedXp, ref rawEarnedXp);
                parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Experience);
                bool drawBonusXp = UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp);
                labelWidthForAlign = drawBonusXp ? 700 : 400;
                topLineOffset += lineHeight;
                Draw.DrawStatisticsParameter(left, top + topLineOffset, parameterName, parameterValue, 0, 0, true, true, labelWidthForAlign);
                

                // Unlike the silver row, this test uses the bonus-free experience rather than the
                // total.
                if (!drawBonusXp && rawEarnedXp > 0) {
                    //вычисляем сколько сэкономят, если купят
                    int xpSavedIfUpgradeBonuesWasBought = Mathf.RoundToInt(rawEarnedXp * (HelicopterBoosts.GetExperiencePercentage(false) - 1));
                    Draw.DrawBuyBonusButtonInMissionAndRound(false, left, top + topLineOffset - 4, new object[] { UpgradeBonus.Xp, xpSavedIfUpgradeBonuesWasBought, earnedXp }, 0, 0, false, 700);

                }
                return topLineOffset;
            }

            /// <summary>
            /// Draws the buy-bonus button and its caption. The mission variant is centred inside
            /// widthForAlign only when isCenterAlign is set. The round variant is always
            /// right-aligned: with widthForAlign 700 and a 200-wide texture, left moves by
            /// 700-200-13 = 487. objects must hold an UpgradeBonus and two ints in that order, or
            /// the casts below throw.
            /// </summary>
            private static void DrawBuyBonusButtonInMissionAndRound(bool isMission, int left, int top, object[] objects, int containerLeft = 0, int containerTop = 0, bool isCenterAlign = false, int widthForAlign = 700) {
                Texture texture;
                int textTop;
                Delegates.DelegateWithManyParameters clickDelegate;
                if (isMission) {
                    texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/BuyBonusInMissionButton"];
                    left += isCenterAlign ? (widthForAlign - texture.width)/2 : 0;
                    // The caption sits 1 unit above the button top for missions and 1 below for
                    // rounds, matching the two textures.
                    textTop = top - 1;
                    clickDelegate = GuiMenuInGameSingleplayerComplete.OnSingleplayerBuyBonusClick;
                }
                else {
                    texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/BuyBonusInRoundButton"];
                    left += widthForAlign - texture.width - 13;
                    textTop = top + 1;
                    clickDelegate = GuiMenuInGameMultiplayerRoundResult.OnMultiplayerBuyBonusClick;
                    
                }
                // The texture is drawn first, and then the same rect is handed to
                // ButtonHelper.Button with the click delegate and the objects array. The whole
                // image therefore acts as the button.
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, containerLeft, containerTop);
                GUI.DrawTexture(rect, texture);
                ButtonHelper.Button(rect, clickDelegate, objects);

                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, textTop, texture.width, texture.height, containerLeft, containerTop);
                UpgradeBonus upgradeBonus = (UpgradeBonus)objects[0];
                int moneySavedIfUpgradeBonusWasBought = (int)objects[1];
                int earnedMoney = (int)objects[2];


                String textPercent = MoneyHelper.GetFormattedMoneyString(moneySavedIfUpgradeBonusWasBought);
                string textSaveType = upgradeBonus == UpgradeBonus.Silver
                                          ? LocalizationManager.ToLocalizedString(LocalizationKey.Silver)
                                          : LocalizationManager.ToLocalizedString(LocalizationKey.Experience);
                // Produces text of the form "<Get> +<amount> <Silver|Experience>", using the
                // localized word for Get and the formatted extra amount.
                string label = String.Format("{0} +{1} {2}", LocalizationManager.ToLocalizedString(LocalizationKey.Get), textPercent, textSaveType);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                labelStyle.alignment = TextAnchor.UpperCenter;
                LabelHelper.GuiLabel(rect, label, labelStyle);

            }

            /// <summary>
            /// Draws the stake and the reward side by side, each followed by a small gold icon,
            /// without centring. Returns the total width used. If the first item reports 120 and
            /// the second 110, the result is 120+30+110 = 260, where 30 is the fixed gap between
            /// them.
            /// </summary>
            private static int DrawStatisticsParameterStakeAndReward(int left, int top, int stake, int reward) {

                int leftInitial = left;
                string parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Stake);
                string parameterValue = MoneyHelper.GetFormattedMoneyString(stake);
                left += Draw.DrawStatisticsParameter(left, top, parameterName, parameterValue, 0, 0, true, false, 700, spacing: 15, iconAfterLabel: CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"], iconPaddingLeft: 5);
                
                left += 30;

                parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Reward);
                parameterValue = MoneyHelper.GetFormattedMoneyString(reward);
                left += Draw.DrawStatisticsParameter(left, top, parameterName, parameterValue, 0, 0, true, false, 700, spacing: 15, iconAfterLabel: CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"], iconPaddingLeft: 5);

                return left - leftInitial;

            }

            
            /// <summary>
            /// Builds the experience text and recovers the bonus-free amount by dividing the total
            /// by 1 + gold% /100 + boost% /100. With 1300 earned, a 10% gold bonus and a 20% boost,
            /// the divisor is 1.3, raw becomes 1000, and the text reads "1000 + 30% bonus = 1300"
            /// (numbers as MoneyHelper formats them). The int cast truncates, so 1299 gives 999.
            /// </summary>
            private static string GetMyEarnedXpValue(int earnedExperience, ref int rawEarnedXp) {
                var helicopterModelType = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.HelicopterModelType);
                bool isGold = helicopterModelType.IsGold;
                bool drawXpBonus = UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp);
                int xpBonusGold = isGold ? helicopterModelType.ExperienceBonusInPercentage : 0;
                // The boost multiplier is turned into a whole percentage, for example 1.2 to 20.
                // It counts only when the Xp upgrade bonus is installed.
                int xpBonusHelicopterBoost = Mathf.RoundToInt(drawXpBonus ? (HelicopterBoosts.GetExperiencePercentage(true) - 1)*100 : 0);
                
                string returnValue = "-";
                // -1 marks an unavailable value: the text stays "-" and rawEarnedXp is left as the
                // caller set it.
                if (earnedExperience == -1) {
                    returnValue = "-";
                }
                else {
                    
                    rawEarnedXp = (int)(earnedExperience / (1 + xpBonusGold / 100f + xpBonusHelicopterBoost/100f));
                    returnValue = MoneyHelper.GetFormattedMoneyString(rawEarnedXp);

                    // With no gold helicopter and no boost the divisor is 1, raw equals the total,
                    // and only the single number is shown.
                    if (isGold || drawXpBonus) {
                        returnValue += String.Format(" + {0}% {1} = {2}", xpBonusGold + xpBonusHelicopterBoost, LocalizationManager.ToLocalizedString(LocalizationKey.Bonus).ToLower(), MoneyHelper.GetFormattedMoneyString(earnedExperience));
                    }
                }
                return returnValue;
            }


            /// <summary>
            /// Mirrors GetMyEarnedXpValue for silver, using the helicopter's money bonus and
            /// HelicopterBoosts.GetMoneyPercentage(true). For example, 1150 earned with only a 15%
            /// gold bonus gives raw 1000 and "1000 + 15% bonus = 1150".
            /// </summary>
            private static string GetMyEarnedMoneyValue(int earnedMoney, ref int rawEarnedMoney) {
                bool drawBonusSilver = UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Silver);
                var helicopterModelType = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.HelicopterModelType);
                bool isGold = helicopterModelType.IsGold;
                int moneyBonusGold = isGold ? helicopterModelType.MoneyBonusInPercentage : 0;
                int moneyBonusHelicopterBoost = Mathf.RoundToInt(drawBonusSilver ? (HelicopterBoosts.GetMoneyPercentage(true) - 1) * 100 : 0);

                string returnValue = "-";
                if (earnedMoney == -1) {
                    returnValue = "-";
                }
                else {

                    rawEarnedMoney = (int)(earnedMoney / (1 + moneyBonusGold / 100f + moneyBonusHelicopterBoost / 100f));
                    returnValue = MoneyHelper.GetFormattedMoneyString(rawEarnedMoney);

                    if (isGold || drawBonusSilver) {
                        returnValue += String.Format(" + {0}% {1} = {2}", moneyBonusGold + moneyBonusHelicopterBoost,
                                                     LocalizationManager.ToLocalizedString(
                                                         LocalizationKey.Bonus).ToLower(),
                                                     MoneyHelper.GetFormattedMoneyString(earnedMoney));
                    }
                }
                return returnValue;
            }

            /// <summary>
            /// The returned offset is nameWidth + spacing + valueWidth, plus iconPaddingLeft + icon
            /// width when an icon is given. With a 80-wide name, a 60-wide value and the default
            /// spacing of 10, it returns 150. The value's width is counted even when drawValue is
            /// false, so a hidden value still reserves its space.
            /// </summary>
            public static int DrawStatisticsParameter(int left, int top, string parameterName, string parameterValue, int containerLeft = 0, int containerTop = 0, bool drawValue = true, bool isCentered = false, int widthForCentred = 700, int spacing = 10, Texture iconAfterLabel = null, int iconPaddingLeft = 10) { //рисует параметр, возвращает смещение left для след. элемента
                int returnLeftOffset = 0;

                // A null or empty name draws nothing and drops the gap, so the value starts
                // exactly at the (possibly centred) left.
                if (string.IsNullOrEmpty(parameterName)) {
                    spacing = 0;
                    parameterName = string.Empty;
                }

                GUIStyle labelStyle = StyleHelper.LabelStyle;

                // Measured widths are divided by the device size multiplier so they are in the
                // same unscaled units as left and widthForCentred.
                int parameterNameWidth = (int) (labelStyle.CalcSize(StyleHelper.GuiContent(parameterName)).x/DeviceMultipliers.SizeMultiplier);
                int parameterValueWidth = (int) (labelStyle.CalcSize(StyleHelper.GuiContent(parameterValue)).x/DeviceMultipliers.SizeMultiplier);
                // Centring uses only the two text widths and not spacing: with name 80, value 60
                // and width 700, leftTemp = left + (700-140)/2 = left+280, and the value then
                // starts at left+370.
                int stringTotalWidth = parameterNameWidth + parameterValueWidth;

                //центрируем
                int leftTemp = left + (isCentered ? (widthForCentred - stringTotalWidth)/2 : 0);

                returnLeftOffset = parameterNameWidth;

                
                // Label rects take the full centring width and a height of 100, large enough that
                // the text is not clipped. The text position comes from leftTemp and the style.
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftTemp, top, widthForCentred, 100, containerLeft, containerTop);
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                LabelHelper.GuiLabel(rect, parameterName, labelStyle);
               
                int valueLeft = leftTemp + parameterNameWidth + spacing;
                returnLeftOffset += parameterValueWidth + spacing; 
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, valueLeft, top, widthForCentred, 100, containerLeft, containerTop);
                labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                if (drawValue) {
                    LabelHelper.GuiLabel(rect, parameterValue, labelStyle);
                }

                

                // The icon is placed right after the value, after iconPaddingLeft. It is
                // vertically centred on a point 17 units below top, so a 20-high icon starts at
                // top+7.
                if (iconAfterLabel != null) {
                    returnLeftOffset += iconPaddingLeft + iconAfterLabel.width;

                    rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, valueLeft + parameterValueWidth + iconPaddingLeft, top + 17 - iconAfterLabel.height / 2, iconAfterLabel.width, iconAfterLabel.height, containerLeft, containerTop);
                    GUI.DrawTexture(rect, iconAfterLabel);
                }


                return returnLeftOffset;
            }


            
            public static void DrawShareOnFacebookButton() {


            }

            /// <summary>
            /// DrawIconPart does the drawing and layout for the slot and returns the rect that
            /// should accept clicks. The icon name goes in a later argument position, and the first
            /// argument is null. The click is registered only when isClickable is true.
            /// </summary>
            public static void DrawStringOnIcon(string icon, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, int numberOfIcons, bool isSelected, bool semiTransparentIfNotSelected = false, bool isClickable = true, float opacity = 1.0f, bool semiTransparentLabelIfNotSelected = true, int paddingLeft = 0, bool onSlider = false, bool isGold = false) {
                Rect clickableRect = DrawIconPart(null, label, zeroBasedIndex, numberOfIcons, isSelected, semiTransparentIfNotSelected, isClickable, opacity, semiTransparentLabelIfNotSelected, paddingLeft, onSlider, icon, false, 0, false, 0, isGold);

                if (isClickable) {
                    ButtonHelper.Button(clickableRect, onClick, parameters);
                }
                

            }

            /// <summary>
            /// Places an auto-buy flag on the icon slot whose left comes from GetLeftForIcon. Its
            /// top is 514, or Consts.CornersTopTouchSliderOffset on a slider, and moves 10 lower in
            /// the garage when not on a mobile OS. The flag is drawn 120 units right of the slot
            /// and half its own height down, relative to a container origin at the slot's corner.
            /// </summary>
            public static void DrawAutoBuyButtonOnIcon(Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, int numberOfIcons, int paddingLeft = 0, bool onSlider = false) {
                int leftOffset = GetLeftForIcon(zeroBasedIndex, numberOfIcons, paddingLeft, onSlider);
                int topOffset = onSlider ? Consts.CornersTopTouchSliderOffset : 514;
                int textOffset = 120;
                if (!Version.IsMobileOs && DialogsHelper.CurrentDialog == GameDialog.Garage) {
                    topOffset += 10;
                }
                
                //опция автокупки
                Texture textureAutoBuy = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBoostAutoBuyFlag"];

                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset + textOffset, topOffset + textureAutoBuy.height / 2, textureAutoBuy.width, textureAutoBuy.height, leftOffset, topOffset);
                GUI.DrawTexture(rect, textureAutoBuy);

                ButtonHelper.Button(rect, onClick, parameters, null, null, true, true);
            }

            

            /// <summary>
            /// Uses a 960-wide, 200-high strip one unit from the top, scaled in position and width.
            /// The caller chooses left or centred alignment.
            /// </summary>
            public static void DrawTextAtTheTopOfTheScreen(string label, int leftOffset = 0, bool isCentred = false) {//тултип
                Rect r = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, leftOffset, 1, 960, 200, 0, 0);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.alignment = isCentred ? TextAnchor.UpperCenter : TextAnchor.UpperLeft;
                labelStyle.normal.textColor = ColorHelper.LightBlueColor;
                LabelHelper.GuiLabel(r, label, labelStyle);
            }
            
            /// <summary>
            /// Uppercases the title and draws the title background at x 164, then the text at x
            /// 214. The vertical label offset is multiplied by the device size multiplier before
            /// being passed in.
            /// </summary>
            public static void DrawTitle(string title, string hint = null) {
                title = title.ToUpper();
                Texture t = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTitle"];
                Rect r = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 164, Consts.TopButtonsTop, t.width, t.height, 34, -1);
                GUI.DrawTexture(r, t);

                FontHelper.SetFontSize(FontSize.Pt30);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.LightBlueColor;
                r = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 214, Consts.TopButtonsTop + (int)(Consts.TopButtonsLabelTopOffset * DeviceMultipliers.SizeMultiplier), 500, 100, 34, Consts.TopButtonsTop);
                LabelHelper.GuiLabel(r, title, labelStyle);

               

            }

            /// <summary>
            /// In the GameCenter dialog the unscaled top origin is pinned to
            /// Consts.MainWindowTopNotScaleFrom, and otherwise it follows the button's own top.
            /// When a price is shown, the label is left-aligned so the icon and amount fit to its
            /// right. The icon sits 51 units past the label width at top+7, and the amount sits 29
            /// units further at top+3.
            /// </summary>
            public static void DrawTopCentralButton(int left, int top, string label, Delegates.DelegateWithManyParameters onClick, bool isEnabled = true, bool invertColor = false, bool isMarked = false, bool drawPrice = false, int price = 0, bool isGold = true) {
                int topNotScale = DialogsHelper.CurrentDialog == GameDialog.GameCenter ? Consts.MainWindowTopNotScaleFrom : top;

                DrawRightLeftButtonOnAnyWindow(onClick, null, label, left, top, Consts.MainWindowLeftNotScaleFrom, topNotScale, Consts.MainWindowRightLeftCentralButtonLeftOffset, 0, drawPrice ? TextAnchor.UpperLeft : TextAnchor.UpperCenter, false, true, isEnabled, false, invertColor, isMarked);

                if(drawPrice) {
                    GUIStyle labelStyle = StyleHelper.LabelStyle;
                    int labelWidth = StyleHelper.GetStringWidth(label, labelStyle);
                    labelWidth += 51; 

                    Texture textureTemplate = isGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];

                    Rect drawingRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelWidth + left + Consts.MainWindowRightLeftCentralButtonLeftOffset, top + 7, textureTemplate.width, textureTemplate.height, Consts.MainWindowLeftNotScaleFrom, top);
                    GUI.DrawTexture(drawingRect, textureTemplate);

                    drawingRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 29 + labelWidth + left + Consts.MainWindowRightLeftCentralButtonLeftOffset, top + 3, 500, 100, Consts.MainWindowLeftNotScaleFrom, top);
                    
                    labelStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                    LabelHelper.GuiLabel(drawingRect, MoneyHelper.GetFormattedMoneyString(price), labelStyle);
                }
            }

            /// <summary>
            /// Same layout as DrawTopCentralButton, but uses the left-button offset, a gap of 49 to
            /// the currency icon and 27 from icon to amount. It also passes drawNewIcon through to
            /// DrawRightLeftButtonOnAnyWindow.
            /// </summary>
            public static void DrawTopLeftButton(int left, int top, string label, Delegates.DelegateWithManyParameters onClick, bool isEnabled = true, bool invertColor = false, bool isMarked = false, bool drawPrice = false, int price = 0, bool isGold = true, bool drawNewIcon = false) {
                int topNotScale = DialogsHelper.CurrentDialog == GameDialog.GameCenter ? Consts.MainWindowTopNotScaleFrom : top;

                DrawRightLeftButtonOnAnyWindow(onClick, null, label, left, top, Consts.MainWindowLeftNotScaleFrom, topNotScale, Consts.MainWindowRightLeftLeftButtonLeftOffset, 0, drawPrice ? TextAnchor.UpperLeft : TextAnchor.UpperCenter, false, false, isEnabled, false, invertColor, isMarked, drawNewIcon);

                if (drawPrice) {
                    GUIStyle labelStyle = StyleHelper.LabelStyle;
                    int labelWidth = StyleHelper.GetStringWidth(label, labelStyle);
                    labelWidth += 49;

                    Texture textureTemplate = isGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
                    Rect drawingRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelWidth + left + Consts.MainWindowRightLeftLeftButtonLeftOffset, top + 7, textureTemplate.width, textureTemplate.height, Consts.MainWindowLeftNotScaleFrom, top);
                    GUI.DrawTexture(drawingRect, textureTemplate);

                    drawingRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 27 + labelWidth + left + Consts.MainWindowRightLeftLeftButtonLeftOffset, top + 3, 500, 100, Consts.MainWindowLeftNotScaleFrom, top);

                    labelStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                    LabelHelper.GuiLabel(drawingRect, MoneyHelper.GetFormattedMoneyString(price), labelStyle);
                }
            }

            /// <summary>
            /// Same price layout as the other top buttons, but drawn through
            /// DrawRightButtonOnAnyWindow with the right-button offset, a gap of 45 to the icon and
            /// 25 to the amount.
            /// </summary>
            public static void DrawTopRightButton(int left, int top, string label, Delegates.DelegateWithManyParameters onClick, bool isEnabled = true, bool invertColor = false, bool isMarked = false, bool drawPrice = false, int price = 0, bool isGold = true) { //нарисует кнопку и саму текстуру подложки
                int topNotScale = DialogsHelper.CurrentDialog == GameDialog.GameCenter ? Consts.MainWindowTopNotScaleFrom : top;

                DrawRightButtonOnAnyWindow(onClick, null, label, left, top, Consts.MainWindowLeftNotScaleFrom, topNotScale, Consts.MainWindowRightButtonLeftOffset, 0, drawPrice ? TextAnchor.UpperLeft : TextAnchor.UpperCenter, isEnabled, false, invertColor, isMarked);
                if (drawPrice) {
                    GUIStyle labelStyle = StyleHelper.LabelStyle;
                    int labelWidth = StyleHelper.GetStringWidth(label, labelStyle);
                    labelWidth += 45;

                    Texture textureTemplate = isGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
                    Rect drawingRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelWidth + left + Consts.MainWindowRightButtonLeftOffset, top + 7, textureTemplate.width, textureTemplate.height, Consts.MainWindowLeftNotScaleFrom, top);
                    GUI.DrawTexture(drawingRect, textureTemplate);



                    drawingRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelWidth + 25 + left + Consts.MainWindowRightButtonLeftOffset, top + 3, 500, 100, Consts.MainWindowLeftNotScaleFrom, top);

                    
                    labelStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                    LabelHelper.GuiLabel(drawingRect, MoneyHelper.GetFormattedMoneyString(price), labelStyle);
                }
            }

            /// <summary>
            /// Chooses offsets and the unscaled origin from the window size. onSlider zeroes all
            /// four, so the caption is positioned relative to the slider content alone. The head
            /// texture is nudged 3 units left for the long variant, and 1 or 2 more depending on
            /// window size.
            /// </summary>
            public static void DrawWindowCaption(string label, bool isSmallWindow, bool inGame, int topOffset = 7, bool isLongTexture = false, bool onSlider = false) {
                FontHelper.SetFontSize(FontSize.Pt36);
                int leftOffsetOnSlider = isSmallWindow ? Consts.MainWindowSmallLeft : 120;
                int topOffsetOnSlider=  isSmallWindow ? inGame ? 59 : 59 : 63;
                int leftFrom = isSmallWindow ? Consts.MainWindowSmallLeftNotScaleFrom : Consts.MainWindowLeftNotScaleFrom;
                int topFrom = isSmallWindow ? inGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowTopNotScaleFrom;

                if(onSlider) {
                    leftOffsetOnSlider = 0;
                    topOffsetOnSlider = 0;
                    leftFrom = 0;
                    topFrom = 0;
                }

                Texture texture = isLongTexture ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuWindowHeadComplete"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowHead"];
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowHeadLeft + leftOffsetOnSlider + (isLongTexture ? -3 : 0) + (isSmallWindow ? -1 : -2), topOffset + topOffsetOnSlider, texture.width, texture.height, leftFrom, topFrom);
                GUI.DrawTexture(rect, texture);

                //текст
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                labelStyle.alignment = TextAnchor.UpperRight;

                // The text is right-aligned in a rect 70 units narrower than the head texture, so
                // it ends 70 units before the texture's right edge, 2 units lower than the texture
                // top.
                int leftAdjustment = 70;
                int topAdjustment = 2;
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowHeadLeft + leftOffsetOnSlider, topOffset + topAdjustment + topOffsetOnSlider, texture.width - leftAdjustment, 100, leftFrom, topFrom);
                LabelHelper.GuiLabel(rect, label, labelStyle);

            }

            /// <summary>
            /// The clickable rect starts at left and is as wide as the label plus the box plus 8.
            /// The label is right-aligned inside it, which leaves the box at the left edge.
            /// Clicking either the box or the text triggers onClick.
            /// </summary>
            public static void DrawCheckBox(bool value, string label, int left, int top, Delegates.DelegateWithManyParameters onClick, object[] parameters = null, int leftFromNotScaleX = -1, int topFromNotScaleY = -1, bool isClickable = true) {
                Texture textureChecked = value ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuCheckBoxSelected"]
                                                   : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuCheckBoxUnselected"];

                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                labelStyle.alignment = TextAnchor.UpperRight;

                int labelWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(label)).x / DeviceMultipliers.SizeMultiplier);
                int labelHeight = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(label)).y / DeviceMultipliers.SizeMultiplier);

                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, labelWidth + textureChecked.width + 8, labelHeight, leftFromNotScaleX, topFromNotScaleY);

                GUI.Label(rect, label, labelStyle);
                if(isClickable) {
                    ButtonHelper.Button(rect, onClick, parameters, null, null, true, true);
                }

                // The box is vertically centred on the label's height and raised 2 units.
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + labelHeight / 2 - textureChecked.height / 2 - 2, textureChecked.width, textureChecked.height, leftFromNotScaleX, topFromNotScaleY);

                GUI.DrawTexture(rect, textureChecked);

            }
            public static string GetExperienceStringLeftPart() { //левая часть строки с параметрами опыта
                return Profile.Pilot.Rank == RankHelper.MaxRank ? string.Empty : LocalizationManager.ToLocalizedString(LocalizationKey.ExperienceNextRank) + ":";
            }

            /// <summary>
            /// At the maximum rank this shows a localized message. Otherwise it shows current
            /// experience over the minimum experience of the next rank.
            /// </summary>
            public static string GetExperienceStringRightPart() {
                return Profile.Pilot.Rank == RankHelper.MaxRank
                             ? LocalizationManager.ToLocalizedString(LocalizationKey.YouHaveTheSeniorRank)
                             : MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Experience) + " / "
                               +
                               MoneyHelper.GetFormattedMoneyString(RankHelper.GetMinExperienceForRank(RankHelper.GetNextRank(Profile.Pilot.Rank)));
            }
            /// <summary>
            /// Icons are 162 units apart. Off the slider the row is centred in 960 units and
            /// shifted 6: three icons with no padding give 237+6 = 243, 405 and 567. On a slider
            /// with fewer than 5 icons, the row is centred as if there were one more icon: three
            /// give 156, 318 and 480. With 5 or more icons it starts at 0 and ignores the padding.
            /// </summary>
            public static int GetLeftForIcon(int iconZeroBasedIndex, int numberOfIcons, int paddingLeft = 0, bool onSlider = false) {//возвращает left для иконки в зависимости от порядкового номера иконки
                const int spaceBetweenIcons = 162;
                if(onSlider) {
                    if (numberOfIcons < 5) {
                        return (960 - paddingLeft - spaceBetweenIcons * (numberOfIcons + 1)) / 2 + iconZeroBasedIndex * spaceBetweenIcons;
                    }
                    return iconZeroBasedIndex * spaceBetweenIcons;
                }
                return (960 - paddingLeft - spaceBetweenIcons * numberOfIcons) / 2 + iconZeroBasedIndex * spaceBetweenIcons + 6;

                
            }

            /// <summary>
            /// Scrolls the shared description slider back to the top.
            /// </summary>
            public static void ResetDescriptionScroll() {
				descriptionSlider.ScrollPositionY = 0;
			}

			/// <summary>
			/// Expects [bool isGold, int price], optionally followed by bool isPremium. Any other
			/// length than 3 treats isPremium as true. The alert's OK action opens the purchase
			/// page, receiving the same array, only when isPremium holds and either purchases are
			/// possible or the currency is gold. Otherwise the alert has no OK action.
			/// </summary>
			public static void ShowNotEnoughMoneyMessage(object[] isGoldAndPrice) {
                var isGold = (bool)isGoldAndPrice[0];
                var price = (int)isGoldAndPrice[1];
                var isPremium = isGoldAndPrice.Length == 3 ? (bool)isGoldAndPrice[2] : true; //true, если не указывать.
                string currencyName = String.Format(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnough), isGold ? LocalizationManager.ToLocalizedString(LocalizationKey.Gold) : LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
                string price1 = String.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ItCosts), MoneyHelper.GetFormattedMoneyString(price), isGold ? LocalizationManager.ToLocalizedString(LocalizationKey.Gold) : LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
                // A typed null so the conditional below has a common delegate type for its
                // no-action branch.
                Delegates.DelegateWithManyParameters onclick = null;

                //если голда или хромов мало - даем перейти к покупке
                AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), currencyName + ". " + price1, onClickOk: isPremium && (MoneyHelper.CanMakePurchase || isGold) ? (Delegates.DelegateWithManyParameters)GoToPurchasePage : onclick, parameters: isGoldAndPrice);

            }

			/// <summary>
			/// Expects the helicopter type as the first element. Reports the lowest rank that
			/// unlocks it.
			/// </summary>
			public static void ShowHelicopterAvailableWithRankMessage(object[] helicopterModelType) {
				var type = (HelicopterModelType)helicopterModelType[0];
				string message = String.Format(LocalizationManager.ToLocalizedString(LocalizationKey.HelicopterAvailableWithRank), RankHelper.GetRankString(RankHelper.GetMinRankForHelicopter(type)));
				AlertHelper.AddNotification(message);
			}

            public static void SlideDescriptionSliderToTheBottom() { //сдвигает вниз слайдер с описанием на экране гаража
                // Skipped while the user touches the slider or it is still moving, so an automatic
                // jump never fights a drag or an ongoing scroll.
                if (!descriptionSlider.IsTouched && !descriptionSlider.IsMoving) {
                    descriptionSlider.ScrollPositionY = descriptionSlider.MaxScrollPositionY;
                }
            }

            public static void UpdateDescriptionSlider() {
				descriptionSlider.Update();

            }

            /// <summary>
            /// Dims the whole screen with a full-size texture at textureOpacity. It then draws the
            /// centred label at labelOpacity, which defaults to the localized Loading text. A
            /// labelOpacity of 0 or less draws the dim layer alone.
            /// </summary>
            public static void DrawLoadingScreen(float textureOpacity = 0.7f, float labelOpacity = 0.6f, string label = null ) { 
                //грузится сцена(экран темный, надпись loading)
                if(label == null) {
                    label = LocalizationManager.ToLocalizedString(LocalizationKey.Loading);
                }
                FontHelper.SetFontSize(FontSize.Pt36);
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640, -1, -1);
                Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
                
                ColorHelper.SetOpacity(textureOpacity);

                GUI.DrawTexture(rect, texture);

                if(labelOpacity > 0) {
                    ColorHelper.SetOpacity(labelOpacity);

                    GUIStyle labelStyle = StyleHelper.LabelStyle;
                    labelStyle.normal.textColor = ColorHelper.OrangeColor;
                    labelStyle.alignment = TextAnchor.MiddleCenter;
                    LabelHelper.GuiLabel(rect, label, labelStyle);
                }

                // Runs on both paths, so the opacity set above is not left in effect for whatever
                // is drawn next.
                ColorHelper.ResetOpacity();
            }


        }
    }
}
