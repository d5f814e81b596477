/*
 * Draws the menu's drop-up purchase buttons, icon tiles, helicopter stat bars, reward lists and a
 * few fixed window buttons, all in immediate-mode GUI. Each method is meant to run inside an OnGUI
 * pass: it computes scaled rectangles from fixed layout numbers, draws textures and labels, and
 * registers click areas through ButtonHelper with the handler and arguments that the case calls
 * for. The drop-up methods funnel into DrawDropUpBuySell, and the two DrawIcon overloads share
 * their drawing through DrawIconPart, which returns the rectangle used as the click area. Opacity
 * set through ColorHelper carries over to later draws, so most methods put it back to full before
 * returning.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;
using Assets.Scripts.Localization;
using Debug = UnityEngine.Debug;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    using GUI = UnityEngine.GUI; // the engine's, not the namespace Irrelevant.Assets.Scripts.GUI
    public static partial class GuiMenuCommon
    {
        /// <summary>
        /// Contains source code related to "Draw" section.
        /// </summary>
        public static partial class Draw
        {
			/// <summary>
			/// Draws one drop-up purchase button for either a helicopter (buyUpgrade false) or an
			/// upgrade (buyUpgrade true), routes its click to the right handler, and prints the
			/// name and the price with a coin icon. The upgrade path sits at a fixed top of 514,
			/// while the helicopter path sits on the touch slider.
			/// </summary>
			public static void DrawDropUpBuySell(Delegates.DelegateWithManyParameters onClick, HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel, string label, int price, bool isGold, int iconIndex, int iconsCount, bool isEnoughMoney, bool buyUpgrade, bool canThatRankHaveHelicopter = false)
           {
				// top and topOffset together place the button: on the upgrade path the rect is
				// offset by 514 minus the slider offset, on the helicopter path by zero.
				int top = buyUpgrade ? 514 : Consts.CornersTopTouchSliderOffset;
				Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonCenter"];
				int topOffset = buyUpgrade ? 514 - Consts.CornersTopTouchSliderOffset : 0;
				int pLeft = GetLeftForIcon(iconIndex, iconsCount, 0, !buyUpgrade);
				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft, topOffset, texture.width, texture.height, -1, top);
				GUI.DrawTexture(rect, texture);
				// anyway decides whether this is a real purchase. Upgrades need only enough money;
				// helicopters also need the pilot's rank to allow the model.
				bool anyway = buyUpgrade ? isEnoughMoney : isEnoughMoney && canThatRankHaveHelicopter;
				// Each branch wires the whole button rect to exactly one handler, chosen by the
				// purchase state.
				if (buyUpgrade)
				{
					if (anyway)
					{
						ButtonHelper.Button(rect, onClick, new object[] { helicopterUpgradeType, helicopterUpgradeLevel });
					}
					else
					{
						ButtonHelper.Button(rect, ShowNotEnoughMoneyMessage, new object[] { isGold, price });
					}
				}
				else
				{
					if (anyway)
					{
						// Only the model type reaches the handler on the helicopter path; the
						// upgrade type and level are not read here.
						ButtonHelper.Button(rect, onClick, new object[] { helicopterModelType });
					}
					else if (!canThatRankHaveHelicopter)
					{
						ButtonHelper.Button(rect, ShowHelicopterAvailableWithRankMessage, new object[] { helicopterModelType });
					}
					else
					{
						ButtonHelper.Button(rect, ShowNotEnoughMoneyMessage, new object[] { isGold, price });
					}
				}
				FontHelper.SetFontSize(FontSize.Pt30);
				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft, topOffset + 10, texture.width, 100, pLeft, top);
				GUIStyle labelStyle = StyleHelper.LabelStyle;
				labelStyle.alignment = TextAnchor.UpperCenter;
				labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
				// The name label is drawn only for a real purchase; otherwise only the greyed
				// price appears, and it moves up to fill the gap.
				if (anyway) LabelHelper.GuiLabel(rect, label.ToUpper(), labelStyle);
				
				FontHelper.SetFontSize(FontSize.Pt24);
				string formattedMoneyString = MoneyHelper.GetFormattedMoneyString(price);
				// Alignment is set to UpperLeft before measuring, so the measured width matches
				// how the price text is drawn next.
				labelStyle.alignment = TextAnchor.UpperLeft;
				int stringWidth = StyleHelper.GetStringWidth(formattedMoneyString, labelStyle);
				Texture texts = isGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
				int padding = 5;
				// Coin icon, 5-unit padding and price text are centred as one block in the button
				// width. With a 150-wide button, a 40-wide string and a 20-wide coin,
				// (150-40-20-5)/2 = 42 by integer division, so the coin starts at pLeft+42 and the
				// text at pLeft+67. The block sits 50 down with a name above it, or 30 down
				// without one.
				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft + (texture.width - stringWidth - texts.width - padding) / 2 + texts.width + padding, topOffset + (anyway ? 50 : 30), 500, 100, pLeft, top);
				// Gold prices are orange and silver ones light grey when buyable; anything not
				// buyable is dark grey, whatever the currency.
				if (anyway)
				{
					labelStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
				}
				else
 				{
					labelStyle.normal.textColor = ColorHelper.DarkGreyColor;
				}
				LabelHelper.GuiLabel(rect, formattedMoneyString, labelStyle);
				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft + (texture.width - stringWidth - texts.width - padding) / 2, topOffset + (anyway ? 50 : 30), texts.width, texts.height, pLeft, top);
				GUI.DrawTexture(rect, texts);
			}
			/// <summary>
			/// Helicopter form of DrawDropUpBuySell: buyUpgrade is false, so the rank flag and
			/// money together decide the click handler.
			/// </summary>
			public static void DrawDropUpBuySellHelicopter(Delegates.DelegateWithManyParameters onClick, HelicopterModelType helicopterModelType, string label, int price, bool isGold, int iconIndex, int iconsCount, bool isEnoughMoney, bool canThatRankHaveHelicopter)
			{
				// Strength and WithoutUpgrade only fill the upgrade parameters; the helicopter
				// branch never reads them.
				DrawDropUpBuySell(onClick, helicopterModelType, HelicopterUpgradeType.Strength, HelicopterUpgradeLevel.WithoutUpgrade, label, price, isGold, iconIndex, iconsCount, isEnoughMoney, false, canThatRankHaveHelicopter);
			}
			/// <summary>
			/// Upgrade form of DrawDropUpBuySell. isDrawingButton is passed in the isEnoughMoney
			/// position, so it alone decides whether a click buys the upgrade or shows the
			/// not-enough-money message.
			/// </summary>
			public static void DrawDropUpBuySellUpgrade(Delegates.DelegateWithManyParameters onClick, HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel, string label, int price, bool isGold, int iconIndex, int iconsCount, bool isDrawingButton)
			{
				// Uh1 fills the model parameter, which the upgrade branch does not read;
				// canThatRankHaveHelicopter keeps its default and is not consulted when buyUpgrade
				// is true.
				DrawDropUpBuySell(onClick, HelicopterModelType.Uh1, helicopterUpgradeType, helicopterUpgradeLevel, label, price, isGold, iconIndex, iconsCount, isDrawingButton, true);
			}
			/// <summary>
			/// Draws one skin tile in a row of drop-up buttons at top 514. The tile shows an icon
			/// or a localized Buy label, then either a gold price or a name strip, and optionally a
			/// selection overlay, a new-feature badge and a lock.
			/// </summary>
			public static void DrawDropUpBuySkin(Delegates.DelegateWithManyParameters onClick, Skin skin, Texture icon, string skinStyleName, int price, int iconIndex, int iconsCount, bool needToDrawIcon, bool needToDrawPrice, bool needToLock, bool isSelected, bool isInstalled, string newFutureName = null)
			{
				// Affordability is checked against the pilot's gold only; skin prices are always
				// shown with the gold icon below.
				bool isEnoughMoney = price <= Profile.Pilot.Gold;
				int top = 514;
				int pLeft = GetLeftForIcon(5, 6);
				// Only iconIndex 6 gets the centre button texture; every other index uses the
				// plain one.
				Texture texture = (iconIndex == 6) ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonCenter"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonNo"];
				int topOffset = 514 - Consts.CornersTopTouchSliderOffset;
				// Tiles are laid out leftwards from the slot of icon 5 of 6, 155 units apart. With
				// iconsCount 6, iconIndex 6 gives a shift of 0 and iconIndex 4 gives 310, so that
				// tile sits 310 units left of the anchor.
				int shiftIcon = (iconsCount - iconIndex) * 155;
				int left = GetLeftForIcon(5, 6) - shiftIcon;
				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, topOffset, texture.width, texture.height, pLeft, top);
				GUI.DrawTexture(rect, texture);
				// The selection texture is drawn over the base texture in the same rect, before
				// the badge and the contents.
				if (isSelected)
				{
					Texture textureOn = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonNoOn"];
					GUI.DrawTexture(rect, textureOn);
				}
				
				if (!string.IsNullOrEmpty(newFutureName))
				{
					DrawNewIcon(rect, newFutureName);
				}
				// The whole tile is clickable, whether it is locked, selected or unaffordable; the
				// handler receives the skin and the new-feature name.
				ButtonHelper.Button(rect, onClick, new object[] { skin }, null, null, true, false, newFutureName);
				GUIStyle labelStyle = StyleHelper.LabelStyle;
				if (needToDrawIcon)
				{
					// The icon is centred horizontally in the tile and vertically in a 58-unit
					// band under its top edge, one unit down.
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (texture.width - icon.width) / 2, topOffset + 1 + (58 - icon.height) / 2, icon.width, icon.height, pLeft, top);
					GUI.DrawTexture(rect, icon);
				}
				else
				{
					FontHelper.SetFontSize(FontSize.Pt30);
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, topOffset + 1 + (59 - icon.height) / 2, texture.width, icon.height, pLeft, top);
					labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
					labelStyle.alignment = TextAnchor.MiddleCenter;
					LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), labelStyle);
				}
				// A price replaces the name strip: the two are never drawn together.
				if (needToDrawPrice)
				{
					FontHelper.SetFontSize(FontSize.Pt24);
					string formattedMoneyString = MoneyHelper.GetFormattedMoneyString(price);
					labelStyle.alignment = TextAnchor.UpperLeft;
					int stringWidth = StyleHelper.GetStringWidth(formattedMoneyString, labelStyle);
					Texture texts = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"];
					int padding = 5;
					// Same coin-and-text centring as in DrawDropUpBuySell, but at a fixed 54 units
					// down and with the gold icon only.
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (texture.width - stringWidth - texts.width - padding) / 2 + texts.width + padding, topOffset + 54, 500, 100, pLeft, top);
					labelStyle.normal.textColor = isEnoughMoney ? ColorHelper.OrangeColor : ColorHelper.DarkGreyColor;
					LabelHelper.GuiLabel(rect, formattedMoneyString, labelStyle);
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (texture.width - stringWidth - texts.width - padding) / 2, topOffset + 54, texts.width, texts.height, pLeft, top);
					GUI.DrawTexture(rect, texts);
				}
				else
				{
					// The name strip's texture shows whether the skin is installed.
					Texture lineTexture = isInstalled ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSkinLineOn"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSkinLineOff"];
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 1, topOffset + 59, lineTexture.width, lineTexture.height, pLeft, top);
					GUI.DrawTexture(rect, lineTexture);
					// Installed skins with names longer than 5 characters get their label moved 13
					// units right.
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 1 + ((isInstalled && skinStyleName.Length > 5) ? 13 : 0), topOffset + 59 + 3, lineTexture.width, lineTexture.height, pLeft, top);
					FontHelper.SetFontSize(FontSize.Pt18);
					labelStyle.normal.textColor = Color.black;
					labelStyle.alignment = TextAnchor.UpperCenter;
					LabelHelper.GuiLabel(rect, skinStyleName.ToUpper(), labelStyle);
				}
				if (needToLock)
				{
					Texture lockTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionLock2"];
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 1, topOffset + 1, lockTexture.width, lockTexture.height, pLeft, top);
					// The lock overlay is drawn at 75% opacity and then reset, so later draws are
					// not left translucent.
					ColorHelper.SetOpacity(0.75f);
					GUI.DrawTexture(rect, lockTexture);
					ColorHelper.ResetOpacity();
				}
			}
			/// <summary>
			/// Draws one experience statistics row. Only a null name or value is swapped for the
			/// default experience strings; an empty string is drawn as given.
			/// </summary>
			public static void DrawExperienceLine(int left, int top, int leftNotScaleFrom, int topNotScaleFrom, string parameterName = null, string parameterValue = null)
			{
				if (parameterName == null)
				{
					parameterName = GetExperienceStringLeftPart();
				}
				if (parameterValue == null)
				{
					parameterValue = GetExperienceStringRightPart();
				}
				DrawStatisticsParameter(left, top, parameterName, parameterValue, leftNotScaleFrom, topNotScaleFrom);
			}
			/// <summary>
			/// Draws the Facebook button on the main window; isRight moves it 187 units right of
			/// its usual spot, and topOffset moves it down.
			/// </summary>
			public static void DrawFacebookButton(bool createButtonAnyway = false, int topOffset = 0, bool isRight = false)
			{
				Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonFacebook"];
				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 195 + (isRight? 187 : 0), 63 + Consts.MainWindowRightButtonTopOffset + topOffset, buttonTexture.width, buttonTexture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
				GUI.DrawTexture(rect, buttonTexture);
				// createButtonAnyway is forwarded to ButtonHelper unchanged.
				ButtonHelper.Button(rect, Click.GoToFacebookGroup, null, null, null, true, createButtonAnyway);
			}
			/// <summary>
			/// Same layout as the Facebook button without the right shift, so both share a slot
			/// unless isRight is set; the click opens the FAQ.
			/// </summary>
			public static void DrawFaqButton(bool createButtonAnyway = false, int topOffset = 0)
			{
				Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonFaq"];
				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 195, 63 + Consts.MainWindowRightButtonTopOffset + topOffset, buttonTexture.width, buttonTexture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
				GUI.DrawTexture(rect, buttonTexture);
				ButtonHelper.Button(rect, Click.GoToChaosSiteFaq, null, null, null, true, createButtonAnyway);
			}
			/// <summary>
			/// Draws the helicopter's full name on a banner, and under it a right-aligned bonus
			/// note when the model has a money or experience bonus.
			/// </summary>
			public static void DrawHelicopterName(HelicopterModelType helicopterModelType, int paddingLeft = 0)
			{
				string fullName = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).FullName;
				int top = 69;
				int x = 5;
				int pLeft = 21;
				Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHelicopterNameNew"];
				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, -30, top, texture.width, texture.height);
				GUI.DrawTexture(rect, texture);
				FontHelper.SetFontSize(FontSize.Pt30);
				// The name text starts at x 21, five units under the banner top of 69.
				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft, top + x, 500, 100, 0, top);
				GUIStyle labelStyle = StyleHelper.LabelStyle;
				labelStyle.normal.textColor = ColorHelper.OrangeColor;
				LabelHelper.GuiLabel(rect, fullName, labelStyle);
				int moneyBonusInPercentage = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).MoneyBonusInPercentage;
				int experienceBonusInPercentage = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).ExperienceBonusInPercentage;
				// Both bonus lines are printed if either bonus is positive: money 10 and
				// experience 0 gives "+10% … bonus" and then "+0% XP bonus".
				if (moneyBonusInPercentage > 0 || experienceBonusInPercentage > 0)
				{
					FontHelper.SetFontSize(FontSize.Pt30);
                    string text = "+" + moneyBonusInPercentage + "% " + LocalizationManager.ToLocalizedString(LocalizationKey.Silver) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Bonus).ToLower() + "\n+" + experienceBonusInPercentage + "% XP " + LocalizationManager.ToLocalizedString(LocalizationKey.Bonus).ToLower();
					// The bonus block is 460 wide, ends at x 910 by default, and shifts left by
					// paddingLeft.
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 450 - paddingLeft, top + 70, 460, 100, 960, top);
					labelStyle.alignment = TextAnchor.UpperRight;
					labelStyle.normal.textColor = ColorHelper.OrangeColor;
					LabelHelper.GuiLabel(rect, text, labelStyle);
				}
			}
			/// <summary>
			/// Draws one stat row at 120 + 50*index (index 2 gives 220): a label, then either a
			/// value with an optional orange extra or three weapon icons with counts, and a
			/// progress bar 28 units below it. invertColor flips the label and extra colours and
			/// draws the bar at full opacity.
			/// </summary>
			public static void DrawHelicopterParameter(int index, string label, string value, float valueInPercentage, float additionalValueInPercentage = 0, string extraVal = null, bool drawWeaponIcons = false, string bullets = null, string rockets = null, string autoLocks = null, bool drawAdditionalNumber = true, bool invertColor = false, bool needSetFontSize = true)
			{
				if (needSetFontSize)
				{
					FontHelper.SetFontSize(FontSize.Pt24);
				}
				Texture weaponIcon;
				int top = 120 + 50 * index;
				int pLeft = 25;
				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft, top, 500, 100);
				GUIStyle labelStyle = StyleHelper.LabelStyle;
				labelStyle.normal.textColor = !invertColor ? ColorHelper.AlmostWhiteColor : Color.white;
				LabelHelper.GuiLabel(rect, label, labelStyle);
				if (!drawWeaponIcons)
				{

					// The label's pixel width is divided by the device size multiplier to get
					// layout units, since the value's position passes back through the scaled-rect
					// helper.
					int labelWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(label)).x / DeviceMultipliers.SizeMultiplier);
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft + labelWidth + 15, top, 500, 100);
					labelStyle.normal.textColor = !invertColor ? ColorHelper.AlmostWhiteColor : Color.white;
					LabelHelper.GuiLabel(rect, value, labelStyle);
					if (additionalValueInPercentage > 0f)
					{
						int valueWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(value)).x / DeviceMultipliers.SizeMultiplier);
						rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft + labelWidth + 15 + valueWidth, top, 500, 100);
						// The extra text needs a positive additional percentage,
						// drawAdditionalNumber and a non-empty extraVal all at once.
						if (drawAdditionalNumber && !string.IsNullOrEmpty(extraVal))
						{
							labelStyle.normal.textColor = invertColor ? ColorHelper.AlmostWhiteColor : ColorHelper.OrangeColor;
							string text = " +" + extraVal;
							LabelHelper.GuiLabel(rect, text, labelStyle);
						}
					}
				}
				else
				{

					// Each DrawWeaponIconsWithValue call returns the next x position, so guns,
					// rockets and auto-locks follow one another from just after the label.
					int shiftX = pLeft + (int)(labelStyle.CalcSize(StyleHelper.GuiContent(label)).x / DeviceMultipliers.SizeMultiplier) + 15;
					weaponIcon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeGunSmall"];
					shiftX = DrawWeaponIconsWithValue(bullets, weaponIcon, top, pLeft, shiftX);
					weaponIcon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeRocketSmall"];
					shiftX = DrawWeaponIconsWithValue(rockets, weaponIcon, top, pLeft, shiftX);
					weaponIcon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeAutoLockSmall"];
					shiftX = DrawWeaponIconsWithValue(autoLocks, weaponIcon, top, pLeft, shiftX);
				}
				// From here weaponIcon is reused for the bar back and foreground textures, not a
				// weapon.
				pLeft = 18;
				top += 28;
				weaponIcon = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft, top, weaponIcon.width, weaponIcon.height);
				GUI.DrawTexture(rect, weaponIcon);
				// The foreground fill is inset 2 units on each side of the back texture. With a
				// 404-wide back, lineWidth is 400; valueInPercentage 0.5 fills 200 units.
				int lineWidth = weaponIcon.width - 4;
				weaponIcon = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineFore"];
				ColorHelper.SetOpacity(invertColor ? 1f : 0.7f);
				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft + 2, top + 2, (int)(lineWidth * valueInPercentage), weaponIcon.height, pLeft, top);
				GUI.DrawTexture(rect, weaponIcon);
				ColorHelper.SetOpacity(1f);
				// The additional part is orange and begins where the main fill ends. In the
				// 404-wide example, with 0.25 extra, it starts at pLeft+2+200 and is 100 wide.
				if (additionalValueInPercentage > 0f)
				{
					// A 1×1 orange texture is built, drawn and destroyed within this call, so it
					// is made again every time this branch runs.
					Texture2D t = new Texture2D(1, 1);
					t.SetPixel(0, 0, ColorHelper.OrangeColor);
					t.Apply();
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, pLeft + 2 + (int)(lineWidth * valueInPercentage), top + 2, (int)(lineWidth * additionalValueInPercentage), weaponIcon.height, pLeft, top);
					GUI.DrawTexture(rect, t);
					UnityEngine.Object.Destroy(t);
					ColorHelper.SetOpacity(1f);
				}
			}
			/// <summary>
			/// Icon tile with a parameterless click. The click area is the rect that DrawIconPart
			/// returns, and it is registered only when isClickable is true.
			/// </summary>
			public static void DrawIcon(Texture icon, string label, Delegates.DelegateWithoutParameters onClick, int zeroBasedIndex, int numberOfIcons, bool isSelected = false, bool semiTransparentIfNotSelected = false, bool isClickable = true, float opacity = 1f, bool semiTransparentLabelIfNotSelected = true, int paddingLeft = 0, bool onSlider = false)
			{
				Rect rect = DrawIconPart(icon, label, zeroBasedIndex, numberOfIcons, isSelected, semiTransparentIfNotSelected, isClickable, opacity, semiTransparentLabelIfNotSelected, paddingLeft, onSlider);
				if (isClickable)
				{
					ButtonHelper.Button(rect, onClick, null, null, true, false);
				}
			}
			/// <summary>
			/// Icon tile whose click passes parameters. It also supports stars, a white fill, a
			/// vertical icon offset, gold label colouring and a new-feature badge.
			/// </summary>
			public static void DrawIcon(Texture icon, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, int numberOfIcons, bool isSelected, bool semiTransparentIfNotSelected = false, bool isClickable = true, float opacity = 1f, bool semiTransparentLabelIfNotSelected = true, int paddingLeft = 0, bool onSlider = false, bool isDrawingStars = false, float starsCount = 0, bool fillWhite = false, int iconTopOffsetRelativeToTheCenter = 0, bool isGold = false, string newFeatureName = "")
			{
				Rect rect = DrawIconPart(icon, label, zeroBasedIndex, numberOfIcons, isSelected, semiTransparentIfNotSelected, isClickable, opacity, semiTransparentLabelIfNotSelected, paddingLeft, onSlider, null, isDrawingStars, starsCount, fillWhite, iconTopOffsetRelativeToTheCenter, isGold);
				// The badge is drawn before the button, so it appears even when the tile is not
				// clickable.
				DrawNewIcon(rect, newFeatureName);
				// While the controller instruction is active, the icon still draws but no click
				// area is registered.
				if (AppleControllerInstruction.IsActive)
				{
					isClickable = false;
				}
				if (isClickable)
				{
					ButtonHelper.Button(rect, onClick, parameters, null, null, true, false, newFeatureName);
				}
			}
			/// <summary>
			/// Draws the "new" badge in a rect's top-right corner, only when the feature name is
			/// listed with a count above zero.
			/// </summary>
			public static void DrawNewIcon(Rect rect, string newFeatureName)
			{
				if (!string.IsNullOrEmpty(newFeatureName) && Consts.NewFeaturesInGameDictionary.ContainsKey(newFeatureName) &&
				    Consts.NewFeaturesInGameDictionary[newFeatureName] > 0)
				{
					Texture newIconTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTournamentIconNew"];
					// The badge keeps the texture's width-to-height ratio: 90 wide and 40 high
					// gives 2.25.
					float iconWidthMltiplierByIconHeight = (float)newIconTexture.width/newIconTexture.height;
					float smallIconHeight = rect.height/2;
					float smallIconWidth = smallIconHeight*iconWidthMltiplierByIconHeight;
					// The badge is half the rect's height, aligned to its top edge, and sits 1
					// unit in from the right edge.
					float x = rect.xMax - smallIconWidth - 1;
					float y = rect.yMin;
					Rect st = new Rect(x, y, smallIconWidth, smallIconHeight);
					GUI.DrawTexture(st, newIconTexture);
				}
			}
			/// <summary>
			/// Draws an icon tile's label, icon, frame or price text, and stars at slot
			/// iconZeroBasedIndex of numberOfIcons, then returns the frame rect. When iconString is
			/// given, the returned rect is the text area under the frame, so callers register
			/// clicks on that area.
			/// </summary>
			public static Rect DrawIconPart(Texture icon, string label, int iconZeroBasedIndex, int numberOfIcons, bool isSelected, bool semiTransparentIfNotSelected, bool isClickable, float opacity, bool semiTransparentLabelIfNotSelected, int paddingLeft, bool onSlider = false, string iconString = null, bool isDrawingStars = false, float starsCount = 0f, bool fillWhite = false, int iconTopOffsetRelativeToTheCenter = 0, bool isGold = false)
			{
				// An unselected tile asking for semi-transparency ignores the passed opacity and
				// uses 0.5.
				if (!isSelected && semiTransparentIfNotSelected)
				{
					opacity = 0.5f;
				}
				ColorHelper.SetOpacity(opacity);
				int x = GetLeftForIcon(iconZeroBasedIndex, numberOfIcons, paddingLeft, onSlider);
				int top = onSlider ? Consts.CornersTopTouchSliderOffset : 514;
				// On desktop builds the tiles drop 10 units lower while the main menu dialog is
				// open.
				if (!Version.IsMobileOs && DialogsHelper.CurrentDialog == GameDialog.MainMenu)
				{
					top += 10;
				}
				// The corner texture's size is the tile size used to centre the label, icon and
				// stars, even when the bold frame is drawn instead.
				int width = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"].width;
				int height = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"].height;
				if (!string.IsNullOrEmpty(label))
				{
					DrawLabelForIcon(label.ToUpper(), x + width / 2, isSelected, semiTransparentLabelIfNotSelected, onSlider, isGold, x, onSlider ? 200 : 640);
				}
				if (icon != null)
				{
					int xShiftIcon = (width - icon.width) / 2;
					// The icon is centred in the tile height, less 20 units when stars are drawn,
					// plus the caller's offset. With a 120-high tile, stars on and an 80-high
					// icon, (120-20+0-80)/2 = 10. A negative result is replaced by 5, so the icon
					// never starts above the tile.
					int yShiftIcon = (height - (isDrawingStars ? 20 : 0) + iconTopOffsetRelativeToTheCenter - icon.height) / 2;
					if (yShiftIcon < 0)
					{
						yShiftIcon = 5;
					}
					Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x + xShiftIcon, top + yShiftIcon, icon.width, icon.height, x, top);
					GUI.DrawTexture(rect, icon);
					// The highlight is drawn over the icon rect for every icon, before the
					// optional white fill.
					DrawIconHighlight(rect);
					if (fillWhite)
					{
						Texture fillTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineFore"];
						ColorHelper.SetOpacity(0.5f);
						GUI.DrawTexture(rect, fillTexture);
						// After the half-opacity fill, the tile's opacity is put back so the frame
						// and stars are not dimmed by it.
						ColorHelper.SetOpacity(opacity);
					}
				}
				Texture texture;
				if (isSelected)
				{
					texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCornersBold"];
				}
				else
				{
					texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"];
				}
				Rect frameRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x, top, texture.width, texture.height);
				// A selected frame is always fully opaque, whatever opacity the icon used.
				float frameOpacity = (isSelected) ? 1f : opacity;
				ColorHelper.SetOpacity(frameOpacity);
				if (!string.IsNullOrEmpty(iconString))
				{
					FontHelper.SetFontSize(FontSize.Pt24);
					GUIStyle iconStringStyle = StyleHelper.LabelStyle;
					iconStringStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
					iconStringStyle.alignment = TextAnchor.UpperCenter;
					// The price text takes the frame's place, starting 57 units down with the
					// tile's width and its height less 4.
					frameRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndHeight, x, top + 57, width, height - 4, x, top);
					LabelHelper.GuiLabel(frameRect, iconString, iconStringStyle);
				}
				else
				{
					GUI.DrawTexture(frameRect, texture);
				}
				if (isDrawingStars)
				{
					// Three stars are drawn, with the last one gold. starsCount 1.5 gives one
					// silver star on and the rest off; then, because 1 < 1.5 < 2, the second star
					// is overdrawn with its "on" texture clipped to half its width.
					int numStarsFilled = (int)starsCount;
					for (int i = 0; i < 3; i++)
					{
						bool isGoldStar = i == 2;
						texture = ((i < numStarsFilled) ? (isGoldStar ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGoldStarOn"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSilverStarOn"]) : (isGoldStar ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGoldStarOff"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSilverStarOff"]));
						int starStep = 29;
						int starsLeft = 34;
						int heightShiftStar = isGoldStar ? 57 : 62;
						Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x + starsLeft + i * starStep, top + heightShiftStar, texture.width, texture.height, x, top);
						GUI.DrawTexture(rect, texture);
						if (starsCount != numStarsFilled && starsCount > i && starsCount < i + 1)
						{
							texture = (isGoldStar ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGoldStarOn"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSilverStarOn"]);
							rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x + starsLeft + i * starStep, top + heightShiftStar, (int)(texture.width * (starsCount - numStarsFilled)), texture.height, x, top);
							// GUI.BeginGroup clips drawing to the narrowed rect, and the full star
							// is drawn at the group's origin so only its left part shows.
							GUI.BeginGroup(rect);
							Rect starRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, texture.width, texture.height);
							GUI.DrawTexture(starRect, texture);
							GUI.EndGroup();
						}
					}
				}
				// Opacity is reset so later GUI calls in the frame draw fully opaque.
				ColorHelper.SetOpacity(1f);

				return frameRect;
			}
			/// <summary>
			/// Left-side variant of the window button: it forwards everything to
			/// DrawRightButtonsOnAnyWindow, with false after the offsets and a trailing true.
			/// </summary>
			public static void DrawLeftButtonOnAnyWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, int windowLeft, int windowTop, int containerLeftNotScaleFrom, int containerTopNotScaleFrom, int buttonLeftOffset, int buttonTopOffset, TextAnchor textAnchor, bool isOrangeLabel = false, bool isCentralButton = false, bool isEnabled = true, bool createButtonAnyway = false, bool invertEnabledColor = false, bool isMarked = false)
			{
				DrawRightButtonsOnAnyWindow(onClick, parameters, label, windowLeft, windowTop, containerLeftNotScaleFrom, containerTopNotScaleFrom, buttonLeftOffset, buttonTopOffset, false, textAnchor, isOrangeLabel, isCentralButton, isEnabled, createButtonAnyway, isMarked, invertEnabledColor, true);
			}
			/// <summary>
			/// Main-window left button at window position (120, 63), shifted 50 units left and to
			/// the main window's button top offset.
			/// </summary>
			public static void DrawLeftButtonOnMainWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, bool isEnabled = true)
			{
				DrawLeftButtonOnAnyWindow(onClick, parameters, label, 120, 63, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, -50, Consts.MainWindowRightButtonTopOffset, TextAnchor.UpperCenter, false, false, isEnabled);
			}
			/// <summary>
			/// Same left button for the small main window, using the small window's position and
			/// scaling anchors.
			/// </summary>
			public static void DrawLeftButtonOnMainWindowSmall(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label)
			{
				DrawLeftButtonOnAnyWindow(onClick, parameters, label, Consts.MainWindowSmallLeft, 59, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, -50, Consts.MainWindowSmallRightButtonTopOffset, TextAnchor.UpperCenter);
			}
			/// <summary>
			/// Draws rewards inside a slider showing visibleNumberOfRewards rows of 145 units (290
			/// for the default 2). The content is 650 wide and 145 per reward high; with an empty
			/// list it has zero height and nothing is drawn in it.
			/// </summary>
			public static void DrawListOfRewards(List<RewardBase> rewards, GuiMenuSlider slider, int left, int top, int leftNotScaleFrom, int topNotScaleFrom, int visibleNumberOfRewards = 2)
			{
				FontHelper.SetFontSize(FontSize.Pt24);
				int singleRewardHeight = 145;
				int rewardOffsetY = singleRewardHeight - 20;
				int rewardWidth = 650;
				slider.BeginSlider(left, top, 650, singleRewardHeight * visibleNumberOfRewards, leftNotScaleFrom, topNotScaleFrom, 0, 0, rewardWidth, singleRewardHeight * rewards.Count);
				for (int i = 0; i < rewards.Count; i++)
				{
					// Reward i is drawn at y 145*i inside the slider, with an inner offset of 125
					// units.
					DrawReward(rewards[i], singleRewardHeight * i, rewardOffsetY);
				}
				// EndSlider must follow BeginSlider before the scroll bar, which is drawn outside
				// the slider's area.
				slider.EndSlider();
				DrawRewardsScrollBar(slider, left, top, leftNotScaleFrom, topNotScaleFrom, visibleNumberOfRewards, singleRewardHeight);
			}
			/// <summary>
			/// Draws the 250×60 top button in the screen's top-left corner; a disabled button
			/// registers no click.
			/// </summary>
			public static void DrawMainTopButton(string label, Delegates.DelegateWithoutParameters onClick, bool isEnabled = true)
			{
				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, 250, 60);
				bool isDown = false;
				if (isEnabled)
				{
					isDown = ButtonHelper.Button(rect, onClick);
				}
				// The button's bool result goes to the drawing helper, so a disabled button is
				// always drawn as not pressed.
				DrawMainTopButtonPrivate(isDown, label.ToUpper(), isEnabled);
			}
        }
    }
}
