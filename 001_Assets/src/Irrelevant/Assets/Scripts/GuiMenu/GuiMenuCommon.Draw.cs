/*
 * Draws the reusable pieces of the menu and in-game screens: top buttons, the large and small main
 * windows with captions, map and mission images, a message input box, mission-complete and reward
 * summaries, the navigation line, the player status bar, parts of profile items and the buttons on
 * the right of a window. Each method builds rectangles with RectHelper.CreateScaledRect from fixed
 * reference offsets and texture sizes, then draws textures or labels through UnityEngine.GUI and
 * helper classes, so the methods must run inside GUI drawing. Several methods change global
 * opacity with ColorHelper.SetOpacity and set it back to 1 afterwards. Several change shared
 * GUIStyle instances (text color, alignment), and those changes carry over to later draws.
 * DrawMissionCompleteBox and DrawPresentReward first call DrawMainWindowSmall and then stack their
 * content at growing top offsets, while DrawPlayerStatusBarInfo keeps the widths it measures in
 * fields for its next call.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.HelicopterModelTypes;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.SpecialItems;
using Assets.Scripts.GuiMenu.Main;
using Assets.Scripts.GuiMenu.Missions;
using Assets.Scripts.GuiMenu.Profile;
using Assets.Scripts.GuiMenu.Purchase;
using Assets.Scripts.GuiMenu.Rounds;
using Assets.Scripts.Utils;
using Assets.Scripts.World;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    using GUI = UnityEngine.GUI; // the engine's, not the namespace Irrelevant.Assets.Scripts.GUI
    //
    // This file is responsible for drawing (i.e. Draw) all parts of the GUI.
    //

    public static partial class GuiMenuCommon
    {
        public static partial class Draw
        {
            //
            // This file contains methods related to drawing specific parts of the GUI.
            // Please keep the methods ordered alhabetically.
            //





            //
            // ---------------- STATIC PUBLIC METHODS -------------------------------------
            //



            public static void DrawMainTopButton(string label, Delegates.DelegateWithManyParameters onClick, object[] objects, bool isEnabled = true)
            {
                // The button area is a 250 by 60 rectangle at the reference origin, scaled with
                // ScaleType.ScalePosition.
                Rect buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, 250, 60);
                bool isClicked = false;
                // When disabled, no button is created, so onClick cannot fire, but the button
                // graphic is still drawn below with isEnabled false.
                if (isEnabled)
                {
                    isClicked = ButtonHelper.Button(buttonRect, onClick, objects);
                }
                // label must not be null because it is upper-cased here; the click result goes to
                // the private drawer together with the label.
                DrawMainTopButtonPrivate(isClicked, label.ToUpper(), isEnabled);
            }

            public static void DrawMainWindow(string label = null)
            {
                // The window size comes from the texture's own pixel size, looked up by path in
                // the main menu texture dictionary.
                Texture mainWindowTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"];
                int mainWindowOffsetLeft = 120;
                int mainWindowOffsetTop = 63;
                int width = mainWindowTexture.width;
                int height = mainWindowTexture.height;
                // DrawRightButtonOnMainWindow uses the same 120/63 reference offsets, so its
                // button stays aligned with this window if both values are kept in sync.
                Rect containerRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, mainWindowOffsetLeft, mainWindowOffsetTop, width, height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
                GUI.DrawTexture(containerRect, mainWindowTexture);

                // A null or empty label, which is the default, draws the window without a caption.
                if (!string.IsNullOrEmpty(label))
                {
                    DrawWindowCaption(label, false, false);
                }
            }

            public static void DrawMainWindowSmall(string label = null, bool inGame = false)
            {
                // The small window texture comes from the dictionary shared by menu and game,
                // which in-game callers such as DrawMissionCompleteBox rely on when they pass
                // inGame true.
                Texture mainWindowTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowSmall"];
                int mainWindowOffsetLeft = Consts.MainWindowSmallLeft;
                // A top of 59 matches the window top used by DrawMapAtWindowSmall,
                // DrawMissionImageAtWindowSmall and DrawRightButtonOnMainWindowSmall, so all of
                // them must change together.
                int mainWindowOffsetTop = inGame ? 59 : 59;
                int width = mainWindowTexture.width;
                int height = mainWindowTexture.height;
                Rect containerRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, mainWindowOffsetLeft, mainWindowOffsetTop, width, height,
                    Consts.MainWindowSmallLeftNotScaleFrom, inGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(containerRect, mainWindowTexture);

                if (!string.IsNullOrEmpty(label))
                {
                    // The small-window caption is drawn with the second flag set to true, and
                    // inGame is passed on unchanged.
                    DrawWindowCaption(label, true, inGame);
                }
            }

            public static void DrawMapAtWindowSmall(Texture map, float opacity = 1.0f, bool toRight = true)
            {
                int mapOffsetLeft = Consts.MainWindowSmallLeft;
                int mapOffsetTop = 59;
                // With toRight the map starts 123 units right of the small window's left edge.
                // Otherwise it is centred on the large main window texture's width: for a window
                // 800 wide and a map 400 wide, the left is MainWindowSmallLeft + 200.
                int containerLeft = toRight ? mapOffsetLeft + 123 : mapOffsetLeft + (GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"].width - map.width) / 2;

                // The map's top is 59 + 112 = 171 in reference units, and its size is the map
                // texture's size.
                Rect containerRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, mapOffsetTop + 112, map.width, map.height,
                    Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);

                // Opacity is set only around this texture and reset to 1 right after, so later GUI
                // draws are not faded.
                ColorHelper.SetOpacity(opacity);
                GUI.DrawTexture(containerRect, map);
                ColorHelper.SetOpacity(1.0f);
            }

            /// <summary>
            /// Returns the message after this frame's editing; callers must store the result and
            /// pass it back in on the next call, or typed text is lost.
            /// </summary>
            public static string DrawMessageInputBox(Delegates.DelegateWithManyParameters onInputClick, Delegates.DelegateWithManyParameters onOkClick,
                    Delegates.DelegateWithManyParameters onCancelClick, string message, int containerLeft, int containerTop, int left, int top,
                    float opacity = 1.0f, float timeLeftToSendMessage = 0, int maxLength = 45)
            {
                // On mobile the message is only displayed, so the method returns it unchanged.
                string returnMessage = message;
                // The font size is set before both the label and the text field, so both use 30
                // pt.
                FontHelper.SetFontSize(FontSize.Pt30);
                Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTextBox"];

                Rect textfieldRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + left, containerTop + top, texture.width, texture.height,
                    Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(textfieldRect, texture);

                // On mobile the whole box becomes a button that calls onInputClick, but only once
                // the send cooldown has reached zero.
                if (Version.IsMobileOs && timeLeftToSendMessage <= 0.0f)
                    ButtonHelper.Button(textfieldRect, onInputClick);
                // LabelStyle is a shared style object, so the text color set here stays in effect
                // for later users of it.
                GUIStyle messageLabelStyle = GuiMenuManager.Instance.LabelStyle;
                messageLabelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                // The text area is inset by 10 on the left and top and shrunk by 10 in width and
                // height. For example, left 20 and top 30 put the text at 30, 40 relative to the
                // container.
                int inputLeft = left + 10;
                int inputTop = top + 10;

                textfieldRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + inputLeft, containerTop + inputTop, texture.width - 10, texture.height - 10,
                    Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);

                if (Version.IsMobileOs)
                {
                    if (!string.IsNullOrEmpty(message))
                    {
                        LabelHelper.GuiLabel(textfieldRect, message, messageLabelStyle);
                    }
                    else
                    {
                        // The placeholder is grey and adds the remaining cooldown rounded up, so
                        // 2.3 seconds shows as 3 and zero or less shows no number.
                        messageLabelStyle.normal.textColor = ColorHelper.LightGreyColor;
                        string textToShow = LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourMessage) + (timeLeftToSendMessage <= 0 ? string.Empty : " " + Mathf.CeilToInt(timeLeftToSendMessage));
                        LabelHelper.GuiLabel(textfieldRect, textToShow, messageLabelStyle);
                    }
                }
                else
                {
                    // Naming the field lets FocusControl find it. TextField limits input to
                    // maxLength characters, 45 by default.
                    GUI.SetNextControlName("TEXTBOX");
                    returnMessage = GUI.TextField(textfieldRect, message, maxLength, messageLabelStyle);

                    // Focus is requested on every call, so the text field keeps keyboard focus
                    // while this box is shown.
                    GUI.FocusControl("TEXTBOX");
                }
                return returnMessage;
            }

            public static void DrawMissionCompleteBox(bool isSucceeded, string bonus1Label, int bonus1Value, float bonus1Percentage, string bonus2Label,
                int bonus2Value, float bonus2Percentage, int missionMoney, float moneyPercentage, int missionExperience, Rank oldRank, Rank newRank, string newMission)
            {
                // Each reward is the floor of value times percentage: 1000 × 0.15 gives 150 and
                // 333 × 0.5 gives 166. The total adds the three floored parts, and experience is
                // not scaled.
                int bonus1Reward = Mathf.FloorToInt(bonus1Value * bonus1Percentage);
                int bonus2Reward = Mathf.FloorToInt(bonus2Value * bonus2Percentage);
                int moneyReward = Mathf.FloorToInt(missionMoney * moneyPercentage);
                int missionTotal = bonus1Reward + bonus2Reward + moneyReward;

                // The caption reads as the localized word for mission followed by the lower-cased
                // localized completed or failed status.
                string label = LocalizationManager.ToLocalizedString(LocalizationKey.Mission) + " " +
                               (isSucceeded ? LocalizationManager.ToLocalizedString(LocalizationKey.Completed).ToLower() : LocalizationManager.ToLocalizedString(LocalizationKey.Failed).ToLower());

                DrawMainWindowSmall(label, true);

                Texture missionBoxTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMissionBox"];
                // The result box starts at reference top 116, with its drawn height 35 less than
                // the texture height.
                Rect missionBoxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, 116, missionBoxTexture.width, missionBoxTexture.height - 35,
                    Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(missionBoxRect, missionBoxTexture);

                // The alignment change is made on the shared StyleHelper.LabelStyle, so it
                // persists after this method.
                GUIStyle statisticsStyle = StyleHelper.LabelStyle;
                FontHelper.SetFontSize(FontSize.Pt30);
                statisticsStyle.alignment = TextAnchor.UpperLeft;

                string textToDisplay;
                string valueToDisplay;
                // Rows start at 129 and are 32 apart. Each optional row moves offsetTop only when
                // it is drawn, so missing bonuses pull the rows below them upward.
                int offsetTop = 129;
                int lineChange = 32;

                // Reward.
                textToDisplay = LocalizationManager.ToLocalizedString(LocalizationKey.Reward) + ":";
                valueToDisplay = MoneyHelper.GetFormattedMoneyString(moneyReward, true);
                DrawStatisticsParameter(Consts.MainWindowSmallLeft, offsetTop, textToDisplay, valueToDisplay, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, true);
                offsetTop += lineChange;

                // First bonus.
                if (bonus1Label != null)
                {
                    // A null bonus label skips the whole row, including its spacing.
                    textToDisplay = bonus1Label + ":";
                    valueToDisplay = MoneyHelper.GetFormattedMoneyString(bonus1Reward, true);
                    // The value is drawn only when a bonus percentage was given.
                    DrawStatisticsParameter(Consts.MainWindowSmallLeft, offsetTop, textToDisplay, valueToDisplay, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom,
                        drawValue: bonus1Percentage != 0);
                    offsetTop += lineChange;
                }

                // Second bonus.
                if (bonus2Label != null)
                {
                    textToDisplay = bonus2Label + ":";
                    valueToDisplay = MoneyHelper.GetFormattedMoneyString(bonus2Reward, true);
                    DrawStatisticsParameter(Consts.MainWindowSmallLeft, offsetTop, textToDisplay, valueToDisplay, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom,
                        drawValue: bonus2Percentage != 0);
                    offsetTop += lineChange;
                }

                // Total.
                textToDisplay = LocalizationManager.ToLocalizedString(LocalizationKey.Total) + ":";
                // The total row shows the summed money and then the experience, both formatted by
                // MoneyHelper; the experience uses the single-argument overload.
                valueToDisplay = MoneyHelper.GetFormattedMoneyString(missionTotal, true) + "   XP " + MoneyHelper.GetFormattedMoneyString(missionExperience);
                DrawStatisticsParameter(Consts.MainWindowSmallLeft, offsetTop, textToDisplay, valueToDisplay, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom,
                    true);

                bool isCoinUpgradeBonusBought = UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Silver);
                bool isXpUpgradeBonusBought = UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp);

                // The offer to buy an upgrade bonus is considered only when at least one of the
                // two bonus rows or the new-mission row is absent, and only if the player lacks at
                // least one of the two bonuses.
                if (bonus2Label == null || bonus1Label == null || newMission == null)
                {
                    if (!isCoinUpgradeBonusBought || !isXpUpgradeBonusBought)
                    {
                        UpgradeBonus bonusType;
                        // Neither bonus installed or only Xp installed offers Silver, and only
                        // Silver installed offers Xp. With both installed, no button is drawn.
                        if (!isCoinUpgradeBonusBought && !isXpUpgradeBonusBought)
                            bonusType = UpgradeBonus.Silver;
                        else
                            bonusType = isXpUpgradeBonusBought ? UpgradeBonus.Silver : UpgradeBonus.Xp;

                        // The base amount is the money total for Silver and the experience for Xp;
                        // a base of zero or less draws no button.
                        int currentBonusReward = bonusType == UpgradeBonus.Silver ? missionTotal : missionExperience;
                        if (currentBonusReward > 0)
                        {
                            // The button gets an extra 36 units of space below the total row.
                            offsetTop += 36;
                            // The extra amount is the base times the percentage above 1, rounded.
                            // For example, a total of 500 with a money percentage of 1.2 gives
                            // 100.
                            int bonusToReceive = bonusType == UpgradeBonus.Silver
                                ? Mathf.RoundToInt(missionTotal * (HelicopterBoosts.GetMoneyPercentage(false) - 1.0f))
                                : Mathf.RoundToInt(missionExperience * (HelicopterBoosts.GetExperiencePercentage(false) - 1.0f));
                            // The bonus type, the extra amount and the base amount are packed as
                            // objects for DrawBuyBonusButtonInMissionAndRound, in that order.
                            DrawBuyBonusButtonInMissionAndRound(true, Consts.MainWindowSmallLeft, offsetTop, new object[] { bonusType, bonusToReceive, currentBonusReward }, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom,
                                true);
                        }
                    }
                }

                // This step happens whether or not a buy button was drawn, so the new-mission row
                // always comes one line further down.
                offsetTop += lineChange;

                if (newMission != null)
                {
                    textToDisplay = LocalizationManager.ToLocalizedString(LocalizationKey.NewMissionAvaliable) + ":";
                    valueToDisplay = newMission;
                    DrawStatisticsParameter(Consts.MainWindowSmallLeft, offsetTop, textToDisplay, valueToDisplay, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom,
                        true);
                }

                // The rank section starts at a fixed reference top of 304, however many rows were
                // drawn above it.
                offsetTop = 304;

                // The same rank box texture is reused for every box in this section, each drawn 10
                // units shorter than the texture.
                missionBoxTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuNewRankBox"];

                missionBoxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, offsetTop, missionBoxTexture.width, missionBoxTexture.height - 10,
                    Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(missionBoxRect, missionBoxTexture);

                // Text in each box sits 13 units below the box's top.
                offsetTop += 13;

                // A changed rank shows the new rank, a gold reward and any unlocked helicopters;
                // an unchanged rank shows the experience line instead.
                if (newRank != oldRank)
                {
                    // New rank.

                    textToDisplay = LocalizationManager.ToLocalizedString(LocalizationKey.NewRankAchieved) + ":";
                    valueToDisplay = RankHelper.GetRankString(newRank);
                    DrawStatisticsParameter(Consts.MainWindowSmallLeft, offsetTop, textToDisplay, valueToDisplay, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom,
                        true, iconAfterLabel: RankHelper.GetTextureOfRank(newRank));

                    bool isPlayerGold = true;
                    if (isPlayerGold)
                    {
                        // Each further box starts 47 units below the previous text row, and its
                        // own text is another 13 lower.
                        offsetTop += 47;

                        missionBoxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, offsetTop, missionBoxTexture.width, missionBoxTexture.height - 10,
                            Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                        GUI.DrawTexture(missionBoxRect, missionBoxTexture);

                        textToDisplay = LocalizationManager.ToLocalizedString(LocalizationKey.YouGot) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Gold).ToLower() + ":";
                        // The gold amount is looked up from newRank alone.
                        valueToDisplay = RankHelper.GetGoldRewardForRank(newRank).ToString();
                        offsetTop += 13;
                        DrawStatisticsParameter(Consts.MainWindowSmallLeft, offsetTop, textToDisplay, valueToDisplay, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom,
                            true, iconAfterLabel: CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"], iconPaddingLeft: 5);
                    }

                    // Unlocked helicopters depend on both ranks; an empty array skips this box and
                    // its spacing.
                    HelicopterModelType[] newHelicoptersInModelTypes = RankHelper.GetNewHelicoptersForRank(oldRank, newRank);
                    if (newHelicoptersInModelTypes.Length > 0)
                    {
                        offsetTop += 47;

                        missionBoxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, offsetTop, missionBoxTexture.width, missionBoxTexture.height - 10,
                            Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                        GUI.DrawTexture(missionBoxRect, missionBoxTexture);

                        textToDisplay = LocalizationManager.ToLocalizedString(LocalizationKey.YouOpenedNextHelicopters) + ":";
                        valueToDisplay = string.Empty;

                        // Short names are joined with a comma and space and no trailing separator:
                        // three types A, B and C give "A, B, C".
                        for (int i = 0; i < newHelicoptersInModelTypes.Length; i++)
                        {
                            HelicopterModelType type = newHelicoptersInModelTypes[i];
                            valueToDisplay += HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(type).ShortName;
                            if (i != newHelicoptersInModelTypes.Length - 1)
                            {
                                valueToDisplay += ", ";
                            }
                        }

                        offsetTop += 13;
                        DrawStatisticsParameter(Consts.MainWindowSmallLeft, offsetTop, textToDisplay, valueToDisplay, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom,
                            true);
                    }
                }
                else
                {
                    // The experience line takes the first box's text position, reference top 317.
                    DrawExperienceLine(Consts.MainWindowSmallLeft, offsetTop, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                }
            }

            public static void DrawMissionImageAtWindowSmall(Texture image)
            {
                int mapOffsetLeft = Consts.MainWindowSmallLeft;
                int mapOffsetTop = 59;

                // The image is placed 2 units right of the small window's left and at reference
                // top 59 + 127 = 186, at the texture's own size.
                Rect containerRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, mapOffsetLeft + 2, mapOffsetTop + 127, image.width, image.height,
                    Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);

                GUI.DrawTexture(containerRect, image);
            }

            public static void DrawNavigationLine()
            {
                Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconsBackLine"];
                // ScalePositionAndWidth is used here, and -1 is passed for both NotScaleFrom
                // values. The line sits 5 units lower only on desktop while the current dialog is
                // the main menu.
                Rect imageRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, 0,
                    Version.IsMobileOs || DialogsHelper.CurrentDialog != GameDialog.MainMenu ? Consts.CornersBackLineTop :
                    Consts.CornersBackLineTop + 5, texture.width, texture.height, -1, -1);
                GUI.DrawTexture(imageRect, texture);
            }

            public static void DrawPlayerStatusBarInfo()
            {
                // The bar is laid out from right to left starting at reference x 940, and each
                // parameter returns the width it took.
                int offset = 60;
                int left = 940;
                // The clickable area is drawn before the labels are measured, so it uses
                // moneyWidth from the previous call and spans from left - moneyWidth to left.
                DrawPlayerStatusBarInfoButton(left - moneyWidth, left, GoToPurchasePage);
                int leftAfterFeatures = left;
                // Gold is drawn rightmost, then a 20-unit gap, then silver; each width is
                // subtracted from left to move further left.
                left -= DrawPlayerStatusBarInfoParameter(left, CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"],
                  MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Gold), ColorHelper.OrangeColor);
                left -= 20;
                left -= DrawPlayerStatusBarInfoParameter(left, CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverBig"],
                    MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Money), ColorHelper.LightGreyColor);
                // The stored width covers gold, gap and silver. For example, 120 + 20 + 150 = 290,
                // so the next call's purchase button spans 650 to 940.
                moneyWidth = leftAfterFeatures - left;
                // A 60-unit gap separates the money group from the pilot name.
                left -= offset;
                DrawPlayerStatusBarInfoButton(left - pilotNameWidth, left, GoToProfilePage);
                int leftAfterPlayerName = left;
                left -= DrawPlayerStatusBarInfoParameter(left, GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPlayerName"],
                    Profile.Pilot.DisplayedName, ColorHelper.DarkGreyColor);
                // Like moneyWidth, this value sizes the profile button on the next call.
                pilotNameWidth = leftAfterPlayerName - left;
            }

            public static void DrawPresentReward(List<RewardBase> rewards, Delegates.DelegateWithoutParameters onNextClick, GuiMenuSlider slider)
            {
                string label = LocalizationManager.ToLocalizedString(LocalizationKey.WellDone).ToUpper();

                DrawMainWindowSmall(label, true);

                // With more than one reward the layout is tighter: the box starts at 116 instead
                // of 123 and is 82 high instead of 90.
                bool isManySlidders = rewards.Count > 1;
                int offsetTop = 59 + (isManySlidders ? 57 : 64);
                Texture missionBoxTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMissionBox"];

                Rect missionBoxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, offsetTop, missionBoxTexture.width, (isManySlidders ? 82 : 90),
                    Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(missionBoxRect, missionBoxTexture);

                // The alignment and text color set here stay on the shared label style for later
                // draws.
                GUIStyle statisticsStyle = StyleHelper.LabelStyle;
                FontHelper.SetFontSize(FontSize.Pt30);
                statisticsStyle.alignment = TextAnchor.UpperLeft;
                statisticsStyle.normal.textColor = ColorHelper.AlmostWhiteColor;

                // Both text lines are indented 20 units from the window's left.
                int leftOffset = 20;

                string textToDisplay = LocalizationManager.ToLocalizedString(LocalizationKey.Congradulations);
                missionBoxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft + leftOffset, isManySlidders ? offsetTop + 8 : offsetTop + 11, missionBoxTexture.width,
                    missionBoxTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                LabelHelper.GuiLabel(missionBoxRect, textToDisplay, statisticsStyle);


                textToDisplay = LocalizationManager.ToLocalizedString(LocalizationKey.IssuedNextRewards) + ":";
                missionBoxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft + leftOffset, isManySlidders ? offsetTop + 42 : offsetTop + 45, missionBoxTexture.width,
                    missionBoxTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                LabelHelper.GuiLabel(missionBoxRect, textToDisplay, statisticsStyle);

                // The reward list starts 30 units in, at reference top 203 with several rewards or
                // 233 with one, and the slider is passed through.
                DrawListOfRewards(rewards, slider, Consts.MainWindowSmallLeft + 30,
                    isManySlidders ? offsetTop + 87 : offsetTop + 110, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, 2);

                // The Next icon calls onNextClick when pressed; its caption is the upper-cased
                // localized word.
                DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconNext"],
                    LocalizationManager.ToLocalizedString(LocalizationKey.Next).ToUpper(), onNextClick, 0, 1);
            }

            public static void DrawProfileInfoTexture(int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset)
            {
                Texture infoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPilotInfo"];

                bool isFacebookUserAndAvatar = FacebookBinding.IsLoggedIn && FacebookBinding.UserAvatarTexture != null;
                // The avatar is used only when the player is logged in and the avatar texture has
                // been set.
                if (isFacebookUserAndAvatar)
                {
                    // The avatar is drawn 30 right and 65 down from the unshifted offsets.
                    Rect avatarRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset + 30, topOffset + 65,
                        FacebookBinding.UserAvatarTexture.width, FacebookBinding.UserAvatarTexture.height, leftNotScaleFrom, topNotScaleFrom);
                    GUI.DrawTexture(avatarRect, FacebookBinding.UserAvatarTexture);

                    infoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPilotInfoWithAvatar"];

                    // Shifting by 126 after the avatar is drawn moves only the info texture, which
                    // is swapped for the variant with room for the avatar.
                    leftOffset += 126;
                }
                Rect infoRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset, topOffset, infoTexture.width, infoTexture.height,
                    leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(infoRect, infoTexture);
            }

            public static void DrawProfileItemCover(int containerLeft, int containerTop, int leftOffset, int topOffset, float opacity = 1.0f)
            {
                ColorHelper.SetOpacity(opacity);

                Texture coverTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuProfileItemCover"];
                // The cover is positioned relative to the container, and the container's
                // coordinates are also passed as the NotScaleFrom values.
                Rect coverRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + leftOffset, containerTop + topOffset, coverTexture.width, coverTexture.height,
                    containerLeft, containerTop);
                GUI.DrawTexture(coverRect, coverTexture);

                ColorHelper.SetOpacity(1.0f);
            }

            public static void DrawProfilePilotName(string label, int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset, float opacity = 1.0f, bool isOrange = false)
            {
                ColorHelper.SetOpacity(opacity);

                // The name is right-aligned in a box 500 wide that ends at leftOffset + 635, so
                // for leftOffset 0 the box spans 135 to 635.
                int offsetLeft = leftOffset + 635;
                int width = 500;
                int x = offsetLeft - width;
                int offsetTop = topOffset + Consts.ProfileItemFirstLineTopOffset;

                Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x, offsetTop, width, 100, leftNotScaleFrom, topNotScaleFrom);

                GUIStyle labelStyle = GuiMenuManager.Instance.LabelStyle;
                // Orange or light blue is written into the shared LabelStyle along with UpperRight
                // alignment, and both stay set after this call.
                labelStyle.normal.textColor = isOrange ? ColorHelper.OrangeColor : ColorHelper.LightBlueColor;
                labelStyle.alignment = TextAnchor.UpperRight;
                LabelHelper.GuiLabel(labelRect, label, labelStyle);

                ColorHelper.SetOpacity(1.0f);
            }

            public static void DrawProfileRankLabel(Rank rank, int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset, float opacity = 1.0f)
            {
                ColorHelper.SetOpacity(opacity);

                string label = RankHelper.GetRankString(rank);
                int offsetLeft = leftOffset + 230;
                int offsetTop = topOffset + Consts.ProfileItemFirstLineTopOffset;

                // Only the text color is set here; alignment is whatever the shared LabelStyle
                // currently holds.
                Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, offsetLeft, offsetTop, 500, 100, leftNotScaleFrom, topNotScaleFrom);

                GUIStyle labelStyle = GuiMenuManager.Instance.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.LightBlueColor;
                LabelHelper.GuiLabel(labelRect, label, labelStyle);

                ColorHelper.SetOpacity(1.0f);
            }

            public static void DrawProfileRankTexture(Rank rank, int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset, float opacity = 1.0f)
            {
                ColorHelper.SetOpacity(opacity);

                Texture texture = RankHelper.GetTextureOfRank(rank);
                // The rank texture is centred on leftOffset + 98, topOffset + 35. A 64 by 64
                // texture therefore starts at +66, +3.
                int offsetLeft = leftOffset + 98 - texture.width / 2;
                int offsetTop = topOffset + 35 - texture.height / 2;

                Rect rankTextureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, offsetLeft, offsetTop, texture.width, texture.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(rankTextureRect, texture);

                ColorHelper.SetOpacity(1.0f);
            }

            public static void DrawRightButtonOnAnyWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, int windowLeft, int windowTop,
                int containerLeftNotScaleFrom, int containerTopNotScaleFrom, int buttonLeftOffset, int buttonTopOffset, TextAnchor textAnchor, bool isEnabled = true, bool createButtonAnyway = false, bool invertEnabledColor = false, bool isMarked = false)
            {
                // Forwards to DrawRightButtonsOnAnyWindow with fixed values for the flags this
                // single-button overload does not expose.
                DrawRightButtonsOnAnyWindow(onClick, parameters, label, windowLeft, windowTop, containerLeftNotScaleFrom, containerTopNotScaleFrom, buttonLeftOffset, buttonTopOffset,
                    true, textAnchor, false, false, isEnabled, createButtonAnyway, isMarked, invertEnabledColor, false, false);
            }

            public static void DrawRightButtonOnMainWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, bool isEnabled = true,
                bool invertEnabledColor = false, bool isMarked = false, bool createButtonAnyway = false)
            {
                // Uses the same 120/63 window position and NotScaleFrom values as DrawMainWindow,
                // plus the main window's fixed button offsets and centred text.
                DrawRightButtonOnAnyWindow(onClick, parameters, label, 120, 63, Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom, Consts.MainWindowRightButtonLeftOffset, Consts.MainWindowRightButtonTopOffset, TextAnchor.UpperCenter, isEnabled,
                    createButtonAnyway, invertEnabledColor, isMarked);
            }

            public static void DrawRightButtonOnMainWindowSmall(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, bool isEnabled = true,
                bool inGame = false, bool invertEnabledColor = false)
            {
                // Uses the small window's left and top 59 and its own button offsets.
                // createButtonAnyway and isMarked keep their defaults, and invertEnabledColor is
                // passed by name.
                DrawRightButtonOnAnyWindow(onClick, parameters, label, Consts.MainWindowSmallLeft, inGame ? 59 : 59,
                    Consts.MainWindowSmallLeftNotScaleFrom, inGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowSmallTopNotScaleFrom,
                    Consts.MainWindowSmallRightButtonLeftOffset, Consts.MainWindowSmallRightButtonTopOffset, TextAnchor.UpperCenter, isEnabled, invertEnabledColor: invertEnabledColor);
            }
        }
    }
}
