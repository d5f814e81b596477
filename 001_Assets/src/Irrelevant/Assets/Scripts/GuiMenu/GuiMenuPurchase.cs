/*
 * Draws and drives a tabbed Unity IMGUI purchase screen: Promo, helicopter Shop, Boosts (the
 * DownloadApps tab), Bank and EarnGold. OnGui draws the title and back button, then DrawBox picks
 * the content from currentTab and MoneyHelper.CanMakePurchase, and Update runs the per-tab logic
 * each frame. Every tab shares one static GuiMenuSlider, so switching sub-views resets or
 * re-begins it. The Boosts tab pages horizontally through a 4-column grid of upgrade bonuses: drag
 * input feeds touchSpeedX, and MagnetSlider then snaps to a page boundary using
 * positionXStartedMagnet, timeAfterSliderMagnetingStarted and isUpdate. Awake should run before
 * the screen is shown. SubscribeForPurchasingEvents and UnsubscribeForPurchasingEvents should be
 * called in pairs, so that IsPurchaseButtonPressed is cleared when StoreKit reports a result.
 */
namespace Irrelevant.Assets.Scripts.GuiMenu
{
	using System.Collections.Generic;
	using System.Linq;
	using Assets.Scripts.Common;
	using global::Assets.Scripts.Localization;
	using Assets.Scripts.MobileVersion;
	using Assets.Scripts.MobileVersion.FacebookIntegration;
	using Assets.Scripts.SignalR;
	using Assets.Scripts.Utils;
	using Assets.Scripts.Utils.StoreKit;
	using Assets.Scripts.World;
	using Assets.Scripts.World.Organization.DailyBonus;
	using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
	using UnityEngine;

	public static class GuiMenuPurchase
	{
		#region Constants

		/// <summary>
		/// Used both as the starting amount of gold to convert and as a pixel offset or label
		/// height in several draw methods, so changing it also moves layout.
		/// </summary>
		private const int GoldStep = 50;
		private const int MaxNumberOfCharsInGoldTextBox = 5;
		private const int SliderLeft = 105;
		private const int SliderTop = 123;
		/// <summary>
		/// Rows per boost page; GetAbsoluteIndex multiplies the column by this, and
		/// DrawDownloadItems draws the same 5 rows per column.
		/// </summary>
		private const int ItemsPerPage = 5;

		#endregion

		#region Enums

		/// <summary>
		/// Sub-tab of the bank view, switched by OnBuyGoldClick and OnGetGoldClick and read by
		/// DrawInAppAndDownloadButtons to decide which of its two buttons gets which flag values.
		/// </summary>
		private enum InBankAndroidTabs
		{
			BuyGoldAndSilver,
			DownloadApps
		}

		/// <summary>
		/// DownloadApps is the tab labelled "Boosts" and shows the upgrade-bonus grid. No tab
		/// button here selects EarnGold; it is reached through CurrentTab, and Back returns from it
		/// to previousTab.
		/// </summary>
		public enum Tab
		{
			Promo,
			Shop,
			Bank,
			DownloadApps,
			EarnGold
		}

		#endregion

		#region Static Fields

		/// <summary>
		/// Left offset of window
		/// </summary>
		private static readonly int Left = 120;

		/// <summary>
		/// Anchor passed to RectHelper.CreateScaledRect for the tab buttons, the boost slider and
		/// the paging dots, so they are positioned relative to the main window rather than the
		/// screen corner.
		/// </summary>
		private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;

		/// <summary>
		/// Helper slider for menu
		/// </summary>
		private static readonly GuiMenuSlider Slider = new GuiMenuSlider();

		/// <summary>
		/// Top offset of window
		/// </summary>
		private static readonly int Top = 63;

		/// <summary>
		/// Top offset of window,
		/// 0 point not at left top corner, but at top center
		/// </summary>
		private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;

		/// <summary>
		/// Current tab
		/// </summary>
		private static Tab currentTab = Tab.Bank;

		/// <summary>
		/// Written only by the CurrentTab setter. Tab clicks and Awake assign currentTab directly
		/// and leave this unchanged, so it holds the tab that was active before the last assignment
		/// through CurrentTab.
		/// </summary>
		private static Tab previousTab = Tab.Bank;

		/// <summary>
		/// Width of one boost page. All snapping rounds the scroll position to a multiple of this;
		/// for example, scroll 1000 gives 1000 / 720 ≈ 1.39, which rounds to page 1 at 720.
		/// </summary>
		private static readonly int ItemFullWidth = 720;

		/// <summary>
		/// Visible width of the boost slider. It is 15 less than a page, and the same 15 is
		/// subtracted from the content width (720 * 4 - 15 = 2865).
		/// </summary>
		private static readonly int ItemWidth = 705;

		/// <summary>
		/// Row height of a boost cell, so the five rows start at 0, 89, 178, 267 and 356.
		/// DrawProducts and the fuel methods declare local constants with the same name that hide
		/// this one.
		/// </summary>
		private static readonly int ItemFullHeight = 89;

		/// <summary>
		/// Gold to convert in gold window
		/// </summary>
		private static int goldToConvert;

		/// <summary>
		/// Silver to convert in silver window
		/// </summary>
		private static int silverToConvert;

		/// <summary>
		/// Is window with questions to unlock all content is showing
		/// </summary>
		private static bool isUnlockAllWindowShowing;

		/// <summary>
		/// Active android in-bank tab
		/// </summary>
		private static InBankAndroidTabs inBankAndroidTabs;

		/// <summary>
		/// How long will be mooving, can be customize to make it faster or slower
		/// </summary>
		private static readonly float TimeToMagnet = 0.5f;

		#region Upgrade window

		/// <summary>
		/// Must match the 4 columns that DrawDownloadItems loops over and the 4 * ItemFullWidth
		/// content width; the paging dots and paging clicks use it.
		/// </summary>
		private static int pagesCount = 4;

		/// <summary>
		/// Is user seeing confirm message
		/// </summary>
		private static bool isConfirmToBuyShowed;

		/// <summary>
		/// Lazily built by GetUpgradeBonus: 18 slots with each bonus repeated three times, for day,
		/// week and month.
		/// </summary>
		private static UpgradeBonus[] upgrade;

		/// <summary>
		/// Time that after slider magneting was started
		/// </summary>
		private static float timeAfterSliderMagnetingStarted;

		/// <summary>
		/// Position in in pixel when magnetting was started
		/// </summary>
		private static int positionXStartedMagnet;

		/// <summary>
		/// Is touch begin started, it's true if it's begin, and false in other else case
		/// </summary>
		private static bool isBeginTouch;

		/// <summary>
		/// Touch begin position when it started
		/// </summary>
		private static float touchBeginX;

		/// <summary>
		/// How fast user moved mouse or finger on mobile device
		/// </summary>
		private static float touchSpeedX;

		/// <summary>
	    /// To avoid updating slider
	    /// </summary>
	    private static bool isUpdate = true;

		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Set to true once StoreKitProduct.Purchase accepts a request. While it is true,
		/// DrawProduct draws no product buttons. PurchaseCancelled, PurchaseFailed,
		/// PurchaseSuccessful and Awake clear it.
		/// </summary>
		public static bool IsPurchaseButtonPressed { get; set; }

		public static Tab CurrentTab
		{
			get
			{
				return currentTab;
			}

			set
			{
                // The old value has to be saved before currentTab is overwritten, or previousTab
                // would just equal the new tab.
                previousTab = currentTab;
				currentTab = value;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Awake is called when the script instance is being loaded.
		/// </summary>
		public static void Awake()
		{
			// Resets the screen state each time it opens; OnGoldClick also runs it.
			ResetExchangeTextBoxes();
			inBankAndroidTabs = InBankAndroidTabs.BuyGoldAndSilver;
			IsPurchaseButtonPressed = false;
			isUnlockAllWindowShowing = false;
			// Gold starts at 50. Silver starts at 10000, the same as the minimum of the silver
			// slider in DrawExchangeSliderSilver.
			goldToConvert = GoldStep;
			silverToConvert = 10000;

			// Only the Bank tab falls back to DownloadApps when there is no connection. Promo,
			// Shop, DownloadApps and EarnGold stay selected even when offline.
			if (currentTab == Tab.Bank)
			{
				currentTab = NetworkManager.IsInternetAvailable ? Tab.Bank : Tab.DownloadApps;
			}

			PlayerProfileHelper.CheckIfProfileInGame();
		}

		/// <summary>
		/// Close window
		/// </summary>
		public static void Back()
		{
		    // Leaving EarnGold restores the tab that was active before it, so the next time the
		    // screen opens it shows that tab. Any other tab is kept as it is.
		    currentTab = currentTab == Tab.EarnGold ? previousTab : currentTab;
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Click.OnBackClick((object[])null);
		}

		public static void DrawBackground()
		{
			Texture backTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];

			// Covers the whole 960x640 reference screen; the -1, -1 anchors are the ones the code
			// uses here with ScalePositionAndSize.
			Rect backRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640, -1, -1);
			// Opacity is raised only for the backdrop and reset straight after, so the label below
			// is drawn at full opacity.
			ColorHelper.SetOpacity(0.8f);
			GUI.DrawTexture(backRect, backTexture);
			ColorHelper.ResetOpacity();

			string connectingLabel = LocalizationManager.ToLocalizedString(LocalizationKey.ConnectingToItunes);
			GUIStyle style = StyleHelper.LabelStyle;
			style.normal.textColor = ColorHelper.OrangeColor;
			style.alignment = TextAnchor.MiddleCenter;
			FontHelper.SetFontSize(FontSize.Pt72);
			LabelHelper.GuiLabel(backRect, connectingLabel, style);
		}
		
		/// <summary>
		/// Handles the gold click.
		/// </summary>
		/// <param name="objects">The objects.</param>
		public static void OnGoldClick(object[] objects)
		{
			// Button callback that only re-initialises the screen through Awake; its argument is
			// ignored.
			Awake();
		}

		public static void OnGui()
		{
			// IMGUI paints in call order, so DrawBox, drawn last, appears over the title and back
			// button.
			DrawDialogName();
			DrawBackButton();
			DrawBox();
		}

		public static void SubscribeForPurchasingEvents()
		{
			// C# events add a handler again on each +=, so calling this twice without
			// UnsubscribeForPurchasingEvents makes each handler run twice per event.
			StoreKitManager.PurchaseSuccessful += PurchaseSuccessful;
			StoreKitManager.PurchaseCancelled += PurchaseCancelled;
			StoreKitManager.PurchaseFailed += PurchaseFailed;
		}

		public static void UnsubscribeForPurchasingEvents()
		{
			StoreKitManager.PurchaseSuccessful -= PurchaseSuccessful;
			StoreKitManager.PurchaseCancelled -= PurchaseCancelled;
			StoreKitManager.PurchaseFailed -= PurchaseFailed;
		}

		public static void Update()
		{
			// Bank has no case, so nothing runs here for it each frame. The per-frame slider
			// update is limited to Promo, Shop, EarnGold and DownloadApps.
			switch (currentTab)
			{
				case Tab.Promo:
					{
						GuiMenuPromotion.Update();
						Slider.Update();
						break;
					}

				case Tab.Shop:
					{
						GuiMenuShopHelicopters.Update();
						Slider.Update();
						break;
					}

				case Tab.EarnGold:
					{
						GuiMenuEarnGold.Update();
						Slider.Update();
						break;
					}

				case Tab.DownloadApps:
					{
						// The Boosts grid does not use Slider.Update; it uses its own drag,
						// velocity and page-snapping logic in UpdateBoosts.
						UpdateBoosts();
						break;
					}
			}
		}

		#endregion

		#region Private methods

		private static void UpdateFuel()
		{
			UpdateSlider();
			UpdateMouseForScroll();
		}

		private static void UpdateBoosts()
		{
			// Runs before any input check, so the magnet animation keeps moving and isUpdate can
			// be set back to true even on frames where input is ignored.
			UpdateSlider();

			// A click on a paging dot uses up this frame's input. While ChangePageTo's animation
			// runs (isUpdate false), drags are ignored so they cannot fight the page change.
			if (GuiMenuHelper.IsPagingClicked(GetPagesCount(), LeftNotScaleFrom, TopNotScaleFrom) || !isUpdate)
			{
				return;
			}

			if (!Version.IsMobileOs)
			{
				UpdateMouseForScroll();
				return;
			}

			// Only a single finger scrolls. With zero fingers the slider snaps. With two or more
			// fingers it neither scrolls nor snaps.
			int touchCount = Input.touchCount;
			if (touchCount == 1)
			{
				Touch touch = Input.GetTouch(0);
				if (touch.phase == TouchPhase.Began)
				{
					// A new touch starts with zero velocity, so speed from an earlier swipe cannot
					// affect where this one snaps.
					touchBeginX = touch.position.x;
					touchSpeedX = 0;
				}

				if (touch.phase == TouchPhase.Moved)
				{
					float deltaX = touch.position.x - touchBeginX;
					touchBeginX = touch.position.x;

					// Exponential smoothing of the drag speed at a rate of 5 per second. Example:
					// from 0, a 10-pixel move in a 0.02 s frame is 500 px/s instantaneous, so the
					// speed becomes 500 * 0.02 * 5 = 50.
					touchSpeedX += ((deltaX / Time.deltaTime) - touchSpeedX) * Time.deltaTime * 5;
					
					// Converts screen pixels to unscaled slider units. With a size multiplier of
					// 2, a 10-pixel drag moves the slider 5 units.
					float sizeMultiplierReversed = 1 / DeviceMultipliers.SizeMultiplier;
					// The delta is subtracted, so moving the finger right lowers the scroll
					// position and brings earlier pages into view.
					Slider.MoveToHorizontalPosition(Slider.ScrollPositionXNotScaled - (int)(deltaX * sizeMultiplierReversed));
				}

				if (touch.phase == TouchPhase.Ended)
				{
					// Starts the magnet from wherever the finger let go, with the timer back at
					// zero.
					OnTouchEnded();
				}
			}

			if (touchCount == 0)
			{
				// The magnet runs only while no finger is down, so it cannot pull against an
				// active drag.
				MagnetSlider();
			}
		}

		/// <summary>
		/// Moves the slider from positionXStartedMagnet towards the snap target over TimeToMagnet
		/// (0.5 s). Example: starting at 1000 with target 720, after 0.25 s t = 0.5 and the slider
		/// is placed at 860.
		/// </summary>
		private static void MagnetSlider()
		{
			// The target is recomputed each frame from the current scroll position and
			// touchSpeedX. The movement stops once the timer reaches 0.5 s, or when the start
			// already equals the target.
			if (timeAfterSliderMagnetingStarted < TimeToMagnet && positionXStartedMagnet != GetPositionToMagnet())
			{
				timeAfterSliderMagnetingStarted += Time.deltaTime;
				int magnetedPosition = (int)Mathf.Lerp(positionXStartedMagnet, GetPositionToMagnet(), timeAfterSliderMagnetingStarted / TimeToMagnet);
				Slider.MoveToHorizontalPosition(magnetedPosition);
			}
		}

		/// <summary>
		/// Mouse version of the swipe. The first frame with the button held records the start
		/// position. Later frames drag by the change since the last frame. Releasing the button
		/// runs the magnet.
		/// </summary>
		private static void UpdateMouseForScroll()
		{
			if (Input.GetMouseButton(0))
			{
				if (isBeginTouch)
				{
					float deltaX = Input.mousePosition.x - touchBeginX;
					touchBeginX = Input.mousePosition.x;

					touchSpeedX += ((deltaX / Time.deltaTime) - touchSpeedX) * Time.deltaTime * 5;

					float sizeMultiplierReversed = 1 / DeviceMultipliers.SizeMultiplier;
					Slider.MoveToHorizontalPosition(Slider.ScrollPositionXNotScaled - (int)(deltaX * sizeMultiplierReversed));

					// Called on every drag frame, so the magnet origin follows the cursor and the
					// timer stays at zero. On release the snap starts from the last dragged
					// position.
					OnTouchEnded();
				}
				else
				{
					touchBeginX = Input.mousePosition.x;
					isBeginTouch = true;
					touchSpeedX = 0;
				}
			}
			else
			{
				MagnetSlider();
				// Cleared on release so the next press records a new start position instead of
				// jumping by the distance moved while the button was up.
				isBeginTouch = false;
			}
		}
		
		/// <summary>
		/// Raises the touch ended event.
		/// </summary>
		private static void OnTouchEnded()
		{
			// Restarting the timer and origin is what re-arms MagnetSlider. Without it the timer
			// stays at or above TimeToMagnet and no snap happens.
			timeAfterSliderMagnetingStarted = 0;
			positionXStartedMagnet = Slider.ScrollPositionXNotScaled;
		}

		/// <summary>
		/// Draws nothing unless StoreKitManager reports the unlock purchase as available. The
		/// button starts at x 300 (500 - 200) and is 80 wider than its texture. The icon sits to
		/// the left of x 450. The label goes at x 450 (after the 50 subtraction), 220 wide.
		/// </summary>
		private static void DrawBuyUnlockAllButton(string label)
		{
			int labelLeftOffset = 500;
			int labelTopOffset = 520;

			if (StoreKitManager.IsUnlockContentPurchaseAvailable)
			{
				Texture buyTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPurchaseButton"];
				Rect buyRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelLeftOffset - 200, labelTopOffset + 1, buyTexture.width + 80, buyTexture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
				GUI.DrawTexture(buyRect, buyTexture);
				ButtonHelper.Button(buyRect, OnBuyUnlockAllClick);

				buyTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBuyAll"];
				buyRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelLeftOffset - buyTexture.width - GoldStep, labelTopOffset + 6, buyTexture.width, buyTexture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
				GUI.DrawTexture(buyRect, buyTexture);

				labelLeftOffset -= GoldStep;
				buyRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelLeftOffset, labelTopOffset + 15, 220, buyTexture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);

				FontHelper.SetFontSize(FontSize.Pt30);

				GUIStyle labelStyle = StyleHelper.LabelStyle;
				labelStyle.normal.textColor = ColorHelper.LightGreyColor;
				labelStyle.alignment = TextAnchor.UpperCenter;

				LabelHelper.GuiLabel(buyRect, label, labelStyle);
			}
		}

		private static void OnBuyUnlockAllClick()
		{
			// DrawBox then draws the confirmation window on top, and button input is handled as
			// described there.
			isUnlockAllWindowShowing = true;
		}

		private static void DrawBackButton()
		{
			string back = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawMainTopButton(back, Back, true);
		}

		private static bool GetNeedToDrawDownloadOtherAppsButtons()
		{
			return true;
		}

		/// <summary>
		/// Main method of drawing window
		/// </summary>
		private static void DrawBox()
		{
			// EarnGold replaces the whole box, including the tab buttons, with its own GUI.
			if (currentTab == Tab.EarnGold)
			{
				GuiMenuEarnGold.OnGui();
				return;
			}

			// Without purchase capability only the silver-to-gold exchange panel is drawn, with no
			// tabs or products.
			if (MoneyHelper.CanMakePurchase)
			{
				if (isUnlockAllWindowShowing)
				{
					// Turned off before the tab content is drawn and back on just before
					// DrawUnlockAllWindow, so while the modal is open only the modal's buttons are
					// drawn with it enabled.
					ButtonHelper.NeedToDrawButton = false;
				}
					
				if (currentTab == Tab.Shop)
				{
					GuiMenuShopHelicopters.OnGui();
				}
				else if (currentTab == Tab.Promo)
				{
					GuiMenuPromotion.OnGui();
				}
				else
				{
					// Bank and DownloadApps share the main window frame; Shop and Promo draw their
					// own.
					Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawMainWindow(null);
					FontHelper.SetFontSize(FontSize.Pt30);
					if (currentTab != Tab.DownloadApps)
					{
						DrawProducts(true);
						DrawPayByMobileButton();

						if (true)
						{
							DrawBuyUnlockAllButton(LocalizationManager.ToLocalizedString(LocalizationKey.UnlockAll));
						}
					}
					else
					{
						DrawDownloadItems();
					}
				}

				// Drawn after the tab content so the tab strip paints over it.
				DrawPromoShopBankButtons();

				// The modal comes last so it covers everything else, including the tab buttons.
				if (isUnlockAllWindowShowing)
				{
					ButtonHelper.NeedToDrawButton = true;
					DrawUnlockAllWindow();
				}			
			}
			else
			{
				DrawBoxForSilverSlider();
			}
        }

		private static void DrawPromoShopBankButtons()
		{
			FontHelper.SetFontSize(FontSize.Pt36);
            // With Left = 120, the four tabs sit at x 127, 284, 458 and 632. For example, Promo is
            // 120 + 158 - 185 + 23 + 11 = 127. All of them are at y 68.
            int shopButtonsTopOffset = Top + 5;

            DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopLeftDark"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopLeftLight"], Left + 158 - 185 + 23 + 11, shopButtonsTopOffset, OnPromoClick, LocalizationManager.ToLocalizedString(LocalizationKey.Promo), currentTab == Tab.Promo);
            DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopCenterDark"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopCenterLight"], Left + 315 - 185 + 23 + 11, shopButtonsTopOffset, OnShopClick, LocalizationManager.ToLocalizedString(LocalizationKey.Helicopters), currentTab == Tab.Shop);

			string boosts = LocalizationManager.ToLocalizedString(LocalizationKey.Boosts);
            DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopCenterDark"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopCenterLight"], Left + 315 + 23, shopButtonsTopOffset, OnDownloadAppsClick, boosts, currentTab == Tab.DownloadApps);
            DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopRightDark"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopRightLight"], Left + 512, shopButtonsTopOffset, OnBankClick, LocalizationManager.ToLocalizedString(LocalizationKey.Bank), currentTab == Tab.Bank);
		}

		/// <summary>
		/// When ButtonHelper.Button returns true for this frame, the first texture argument is
		/// drawn instead of the second. The label rect is shifted 50 left and made 100 wider, so it
		/// keeps the same centre as the texture. The label of the current tab is grey and the
		/// others are white.
		/// </summary>
		private static void DrawTabButton(Texture onHover, Texture texture, int left, int top, Delegates.DelegateWithoutParameters onClick, string label, bool isCurrent)
		{
			Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, LeftNotScaleFrom, TopNotScaleFrom);
			if (ButtonHelper.Button(rect, onClick))
			{
				texture = onHover;
			}

			GUI.DrawTexture(rect, texture);
			GUIStyle style = StyleHelper.LabelStyle;
			style.normal.textColor = isCurrent ? ColorHelper.GreyColor : Color.white;
			style.alignment = TextAnchor.MiddleCenter;
			rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - GoldStep, top - 2, texture.width + 100, texture.height, LeftNotScaleFrom, TopNotScaleFrom);
			LabelHelper.GuiLabel(rect, label, style);
		}

		/// <summary>
		/// Re-initialises the Promo view only on an actual tab change, so clicking the active tab
		/// keeps its state. currentTab is set directly, so previousTab does not change.
		/// </summary>
		private static void OnPromoClick()
		{
			if (currentTab != Tab.Promo)
			{
				currentTab = Tab.Promo;
				GuiMenuPromotion.Awake();
			}
		}

		private static void OnShopClick()
		{
			if (currentTab != Tab.Shop)
			{
				currentTab = Tab.Shop;
				GuiMenuShopHelicopters.Awake();
			}
		}

		/// <summary>
		/// Also switches the sub-tab to DownloadApps, resets the shared slider and starts loading
		/// recommended applications through OnGetGoldClick.
		/// </summary>
		private static void OnDownloadAppsClick()
		{
			if (currentTab != Tab.DownloadApps)
			{
				currentTab = Tab.DownloadApps;
				OnGetGoldClick(null);
			}
		}

		private static void OnBankClick()
		{
			// Offline, the tab stays as it was and only a notification is shown.
			if (NetworkManager.IsInternetAvailable)
			{
				if (currentTab != Tab.Bank)
				{
					currentTab = Tab.Bank;
				}
			}
			else
			{
				AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouNeedToBeConnectedToInternet), false, 0f, true);
			}
		}

		private static void DrawInAppAndDownloadButtons()
		{
			// The second button is offset by 160 (130 + 30). The two calls pass the same pair of
			// booleans with opposite values, chosen by inBankAndroidTabs.
			int buttonWidth = 303;
			int rightTopButtonHeight = 130;
			int secondButtonWidth = rightTopButtonHeight + 30;

			string buy = LocalizationManager.ToLocalizedString(LocalizationKey.BuyGold);
			string download = LocalizationManager.ToLocalizedString(LocalizationKey.GetGold);

			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawRightButtonsOnAnyWindow(OnBuyGoldClick, null, buy, buttonWidth, rightTopButtonHeight, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, false, TextAnchor.UpperCenter, false, false, inBankAndroidTabs != InBankAndroidTabs.BuyGoldAndSilver, false, inBankAndroidTabs == InBankAndroidTabs.BuyGoldAndSilver, true, false, false);
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawRightButtonsOnAnyWindow(OnGetGoldClick, null, download, buttonWidth, rightTopButtonHeight, LeftNotScaleFrom, TopNotScaleFrom, secondButtonWidth, 0, true, TextAnchor.UpperCenter, false, false, inBankAndroidTabs == InBankAndroidTabs.BuyGoldAndSilver, false, inBankAndroidTabs != InBankAndroidTabs.BuyGoldAndSilver, true, false, false);			
		}

		private static void OnBuyGoldClick(object[] empty)
		{
			inBankAndroidTabs = InBankAndroidTabs.BuyGoldAndSilver;
			// The shared slider is reset so a scroll position from the other sub-view does not
			// carry over.
			Slider.Reset();
		}

		private static void OnGetGoldClick(object[] empty)
		{
			inBankAndroidTabs = InBankAndroidTabs.DownloadApps;

			Slider.Reset();
			RecommendedApplicationsHelper.StartLoadingRecommendedApplications();
		}

		#region Fuel service

		private static void DrawFuelService()
		{
			// These local constants hide the fields of the same name: rows are 90 high and 960
			// wide, and 6 rows give a visible height of 540.
			const int ItemFullHeight = 90;
			const int ItemFullWidth = 960;

			int visbileItemsCount = 6;

			int left = 110;
			int top = 119;
			int visibleWidth = ItemFullWidth;
			int visibleHeight = ItemFullHeight * visbileItemsCount;

			// The content height equals the visible height. The gas service panel and the buy
			// buttons are drawn between BeginSlider and EndSlider, which have to stay paired.
			Slider.BeginSlider(left, top, visibleWidth, visibleHeight, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 0, 0, ItemFullWidth, visibleHeight, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);

			DrawGasService();
			DrawFuelBuyButtons();

			Slider.EndSlider();
			// The scrollbar goes at the slider's right edge minus 9: 110 + 960 - 9 = 1061.
			Slider.DrawVerticalScrollBar(left + ItemFullWidth - 9, top, visibleHeight, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);

			GuiMenuMain.DrawFuelInfo(519);
		}

		private static void DrawFuelBuyButtons()
		{
			FontHelper.SetFontSize(FontSize.Pt30);

			int left = 25;
			int fuelFrameWidth = 331;

			Texture fuelFrame = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxHeigth"];
			Rect fuelFrameRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 351, 0, fuelFrameWidth, 464, 0, 0);
			GUI.DrawTexture(fuelFrameRect, fuelFrame);

			// Keeps only products with ProductId 400 to 404, so at most five buttons. They stay in
			// the order GetFuelProducts returns them; nothing here sorts them.
			IEnumerable<StoreKitProduct> sortedFuelProducts = FuelManager.GetFuelProducts().Where(product => product.ProductId >= 400 && product.ProductId < 405);
			int productIndex = 0;
			foreach (StoreKitProduct product in sortedFuelProducts)
			{
				DrawFuelButton(product, productIndex);
				productIndex++;
			}
		}

		private static void DrawFuelButton(StoreKitProduct product, int index)
		{
			const int ItemFullHeight = 90;

			int itemHeigth = ItemFullHeight + 1;
			int left = 378;
			int itemWidth = 327;
			// Works out to index * 92 - 3, so rows start at -3, 89, 181 and so on. Each frame is
			// drawn 5 lower.
			int top = (index * itemHeigth) + (index * 1) - 3;

			Texture fuelFrame = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
			Rect fuelFrameRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 5, itemWidth, itemHeigth, 0, 0);
			GUI.DrawTexture(fuelFrameRect, fuelFrame);

			string description = MoneyHelper.GetFormattedTimeHourMinutesString(FuelManager.GetValueToBuyByProduct(product), true, false, false);
			DrowFuelDescription(left, itemWidth, top, description, itemHeigth);
			DrawFuelBuyButton(left, itemWidth, top, itemHeigth, product);
		}

		private static void DrawFuelBuyButton(int left, int width, int top, int itemHeigth, StoreKitProduct product)
		{
			Texture buyButtonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
			// Right-aligns the button 2 pixels inside the item. The click passes the integer price
			// and the fuel amount for this product.
			int buyButtonLeft = left + width - buyButtonTexture.width - 2;
			int buyButtonTop = top + 7;
			Rect buyButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buyButtonLeft, buyButtonTop, buyButtonTexture.width, itemHeigth - 4, 0, 0);

			GUI.DrawTexture(buyButtonRect, buyButtonTexture);
			ButtonHelper.Button(buyButtonRect, FuelManager.OnBuyFuelClick, new object[] { (int)product.Price, FuelManager.GetValueToBuyByProduct(product) });

			FontHelper.SetFontSize(FontSize.Pt36);
			GUIStyle labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.OrangeColor;
			labelStyle.alignment = TextAnchor.MiddleLeft;
			int priceLabelOffset = StyleHelper.GetStringWidth(product.Price.ToString(), labelStyle);

			const int CoinWidth = 42;
			Texture gold = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"];
			// Centres coin plus price text inside the button. With a 140-pixel texture and a
			// 40-pixel price, (140 - 42 - 40) / 2 = 29, so the coin is at +29 and the text at +71.
			buyButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buyButtonLeft + ((buyButtonTexture.width - CoinWidth - priceLabelOffset) / 2), buyButtonTop + 8, gold.width, gold.height, 0, 0);
			GUI.DrawTexture(buyButtonRect, gold);
			buyButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buyButtonLeft + ((buyButtonTexture.width - CoinWidth - priceLabelOffset) / 2) + CoinWidth, buyButtonTop, buyButtonTexture.width, GoldStep, 0, 0);
			LabelHelper.GuiLabel(buyButtonRect, product.Price.ToString(), labelStyle);

			FontHelper.SetFontSize(FontSize.Pt24);
			labelStyle.normal.textColor = Color.white;
			labelStyle.alignment = TextAnchor.MiddleCenter;
			buyButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buyButtonLeft, buyButtonTop + 42, buyButtonTexture.width + 10, GoldStep, 0, 0);
			LabelHelper.GuiLabel(buyButtonRect, LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), labelStyle);

			ColorHelper.ResetColor();
		}

		private static void DrowFuelDescription(int left, int width, int top, string description, int itemHeigth)
		{
			FontHelper.SetFontSize(FontSize.Pt36);
			Texture buyButtonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
			GUIStyle labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
			labelStyle.alignment = TextAnchor.MiddleCenter;
			// Narrowed by the button width plus 5 so the description does not run under the buy
			// button.
			Rect descriptionRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2, top, width - buyButtonTexture.width - 5, itemHeigth, 0, 0);
			LabelHelper.GuiLabel(descriptionRect, description, labelStyle);
		}

		private static void DrawGasService()
		{
			FontHelper.SetFontSize(FontSize.Pt30);
			int left = 25;
			Texture serviceIcon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGasService"];

			Texture infoBackground = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxHeigth"];
			int serviceWidth = 331;
			Rect infoBackgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, 0, serviceWidth, 464, 0, 0);
			GUI.DrawTexture(infoBackgroundRect, infoBackground);

			infoBackgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 10, 10, serviceWidth - 20, 444, 0, 0);
			GUI.DrawTexture(infoBackgroundRect, serviceIcon);

			infoBackgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + GoldStep, 78, 145, 80, 0, 0);
			GUIStyle labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.OrangeColor;
			labelStyle.alignment = TextAnchor.MiddleCenter;

			string timeLabel = LocalizationManager.ToLocalizedString(LocalizationKey.NoFuel);
			// A fuel level of zero or below shows the localized "no fuel" text; otherwise it shows
			// the remaining time as hours, minutes and seconds.
			if (Profile.Pilot.FuelLevelInService > 0)
			{
				timeLabel = MoneyHelper.GetFormattedTimeHourMinutesSecondsString(Profile.Pilot.FuelLevelInService);
			}

			LabelHelper.GuiLabel(infoBackgroundRect, timeLabel, labelStyle);
		}

		#endregion

		#region Download items

        private static void DrawDownloadItems()
        {
            // The grid is 4 columns by 5 rows, 20 cells, but only absolute indexes below 18 are
            // drawn (six bonuses times three durations).
            int visbileItemsCount = 5;
            Slider.BeginSlider(Left + 5, Top + 56, ItemWidth, 500, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, (ItemFullWidth * 4) - 15, 500, GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition);
            for (int i = 0; i < visbileItemsCount; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    // Draws only columns within one page of the scroll position. At scroll 1000,
                    // column 1 (0 to 1440) and column 2 (720 to 2160) pass, and column 0 (-720 to
                    // 720) does not.
                    if (Slider.ScrollPositionXNotScaled > (ItemFullWidth * (j - 1)) && Slider.ScrollPositionXNotScaled < (ItemFullWidth * (j + 1)))
                    {
                        int absoluteIndex = GetAbsoluteIndex(j, i);

                        if (absoluteIndex < 18)
                        {
                            DrawBlank(j, i, 0, 0);
                        }
                    }
                }
            }

            Slider.EndSlider();
            DrawPaging();
        }

        private static void DrawPaging()
		{
			for (int i = 0; i < GetPagesCount(); i++)
			{
				DrawPagingItem(i);
			}
		}

		private static void DrawPagingItem(int index)
		{
			GuiMenuHelper.DrawPagingItem(ChangePageTo, index, GetPagesCount(), GetCurrentPageIndex(), LeftNotScaleFrom, TopNotScaleFrom);
		}

		private static int GetCurrentPageIndex()
		{
			// Derived from the snap target, not the raw position, so the highlighted dot already
			// shows the page the slider is settling on. For example, target 1440 gives page 2.
			return GetPositionToMagnet() / ItemFullWidth;
		}

		private static int GetPositionToMagnet()
		{
			// Below 400 px/s the slider snaps to the nearest page. Example at scroll 1000: speed
			// 100 rounds to 720, speed 600 floors to 720, and speed -600 ceils to 1440. A fast
			// swipe therefore always goes to the next boundary in the swipe's direction.
			if (Mathf.Abs(touchSpeedX) < 400)
			{
				return Mathf.RoundToInt((float)Slider.ScrollPositionXNotScaled / (float)ItemFullWidth) * ItemFullWidth;
			}

			// A positive speed means the finger moved right, which lowers the scroll position, so
			// flooring picks the previous boundary.
			if (touchSpeedX > 0)
			{
				return Mathf.FloorToInt((float)Slider.ScrollPositionXNotScaled / (float)ItemFullWidth) * ItemFullWidth;
			}

			return Mathf.CeilToInt((float)Slider.ScrollPositionXNotScaled / (float)ItemFullWidth) * ItemFullWidth;
		}

        #region Upgrades

        /// <summary>
        /// Retreive absolute index
        /// </summary>
        /// <param name="horizontalIndex">Horizontal index.</param>
        /// <param name="verticalIndex">Vertical index.</param>
        /// <returns>Absolute index</returns>
	    private static int GetAbsoluteIndex(int horizontalIndex, int verticalIndex)
	    {
	        // Column-major numbering: column 2, row 3 gives 2 * 5 + 3 = 13.
	        return horizontalIndex * ItemsPerPage + verticalIndex;
	    }

	    /// <summary>
		/// Each upgrade bonus takes three following indexes: for a day, for a week and for a month.
		/// 
		/// 0, 1, 2
		/// 3, 4, 5
		/// 6, 7, 8
		/// 9, 10, 11
		/// 12, 13, 14
		/// 15, 16, 17
		/// </summary>
		/// <returns>
		/// Upgrade bonuses by absolute index
		/// </returns>
		private static UpgradeBonus[] GetUpgradeBonus()
		{
			// Built once on first use. System.Enum.GetValues returns values sorted by underlying
			// value, so each bonus fills three consecutive slots in that order.
			if (upgrade == null || upgrade.Length == 0)
			{
				upgrade = new UpgradeBonus[18];
				int index = 0;
				foreach (UpgradeBonus upgradeBonus in System.Enum.GetValues(typeof(UpgradeBonus)))
				{
					upgrade[index] = upgradeBonus;
					// The pre-increments write slots index+1 and index+2, and the index++ that
					// follows moves to the start of the next triplet (0, 3, 6, ...).
					upgrade[++index] = upgradeBonus;
					upgrade[++index] = upgradeBonus;
					index++;
				}
			}

			return upgrade;
		}

		/// <summary>
		/// Draw blank for upgrade
		/// </summary>
		/// <param name="horizontalIndex">Index at list.</param>
		/// <param name="verticalIndex">Vertical index.</param>
		/// <param name="notScaledFromX">left</param>
		/// <param name="notScaledFromY">top</param>
		private static void DrawBlank(int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY)
		{
			// The absolute index picks both the bonus (index / 3 in the triplet layout) and its
			// duration. Example: column 1, row 2 gives index 7, which is the week entry of the
			// third bonus, drawn at (720, 178).
			UpgradeBonus upgradeBonus = GetUpgradeBonus()[GetAbsoluteIndex(horizontalIndex, verticalIndex)];

			int itemLeftOffset = horizontalIndex * ItemFullWidth;
			int itemTopOffset = verticalIndex * ItemFullHeight;

            Texture blankTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
	        Rect blankRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, itemLeftOffset, itemTopOffset, blankTexture.width, blankTexture.height, notScaledFromX, notScaledFromY);
			GUI.DrawTexture(blankRect, blankTexture);

			string typeOfTime = GetKindOfTime(GetAbsoluteIndex(horizontalIndex, verticalIndex));

			DrawBoostName(itemLeftOffset, itemTopOffset, UpgradeBonusHelper.GetDescriptionForUpgradeBonus(upgradeBonus));
			DrawBoostImage(itemLeftOffset, itemTopOffset, upgradeBonus, typeOfTime);
			DrawAutoBuyCheckBox(itemLeftOffset, itemTopOffset, upgradeBonus, typeOfTime);
			DrawBuyButton(itemLeftOffset, itemTopOffset, GetBoostPrice(upgradeBonus, GetAbsoluteIndex(horizontalIndex, verticalIndex)), upgradeBonus, typeOfTime);
		}

		private static string GetBoostPrice(UpgradeBonus upgradeBonusItem, int absoluteIndex)
		{
			// The day price is the default; week and month overwrite it. Any index not in the week
			// or month lists is priced per day.
			string price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(upgradeBonusItem).ToString();
			string kind = GetKindOfTime(absoluteIndex);
			if (kind == "month")
			{
				price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneMonth(upgradeBonusItem).ToString();
			}
			else if (kind == "week")
			{
				price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneWeek(upgradeBonusItem).ToString();
			}

			return price;
		}

		/// <summary>
		/// Equivalent to index mod 3 for 0 to 17: remainder 0 is "day", 1 is "week", 2 is "month".
		/// Indexes outside the lists return "day". Example: 13 is in weekIndexes, so "week".
		/// </summary>
		private static string GetKindOfTime(int absoluteIndex)
		{
			int[] weekIndexes = new int[] { 1, 4, 7, 10, 13, 16 };
			int[] monthIndexes = new int[] { 2, 5, 8, 11, 14, 17 };
			string typeOfTime = "day";
			if (monthIndexes.Contains(absoluteIndex))
			{
				typeOfTime = "month";
			}
			else if (weekIndexes.Contains(absoluteIndex))
			{
				typeOfTime = "week";
			}

			return typeOfTime;
		}

		private static void DrawBuyButton(int left, int top, string price, UpgradeBonus upgradeBonus, string kindOfTime)
		{
			int buttonLeft = left + 587;
			int buttonTop = top + 2;
            Texture buyButtonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];

			Rect buyButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop, buyButtonTexture.width, buyButtonTexture.height, 0, 0);
			GUI.DrawTexture(buyButtonRect, buyButtonTexture);

			// The duration string picks the handler, and each handler receives the bonus as
			// objects[0].
			switch (kindOfTime)
			{
                case "day":
                    {
                        ButtonHelper.Button(buyButtonRect, OnBuyDayClick, new object[] { upgradeBonus });
                        break;
                    }

                case "week":
                    {
                        ButtonHelper.Button(buyButtonRect, OnBuyWeekClick, new object[] { upgradeBonus });
                        break;
                    }

                case "month":
                    {
                        ButtonHelper.Button(buyButtonRect, OnBuyMonthClick, new object[] { upgradeBonus });
                        break;
                    }
			}

            FontHelper.SetFontSize(FontSize.Pt36);
			GUIStyle labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.OrangeColor;
			labelStyle.alignment = TextAnchor.MiddleLeft;
			int priceLabelOffset = StyleHelper.GetStringWidth(price, labelStyle);

			const int CoinWidth = 42;
			Texture gold = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"];
			buyButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft + ((buyButtonTexture.width - CoinWidth - priceLabelOffset) / 2), buttonTop + 8, gold.width, gold.height, 0, 0);
			GUI.DrawTexture(buyButtonRect, gold);
			buyButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft + ((buyButtonTexture.width - CoinWidth - priceLabelOffset) / 2) + CoinWidth, buttonTop, buyButtonTexture.width, GoldStep, 0, 0);
			LabelHelper.GuiLabel(buyButtonRect, price, labelStyle);

            FontHelper.SetFontSize(FontSize.Pt24);
			labelStyle.normal.textColor = Color.white;
			labelStyle.alignment = TextAnchor.MiddleCenter;
			buyButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop + 42, buyButtonTexture.width + 10, GoldStep, 0, 0);
			LabelHelper.GuiLabel(buyButtonRect, LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), labelStyle);

			ColorHelper.ResetColor();
		}

		private static void OnBuyDayClick(object[] objects)
		{
			// Confirmed path: reads objects[1] as the auto-buy flag, so the array passed back on
			// confirmation must carry that second bool element.
			if (isConfirmToBuyShowed)
			{
				UpgradeBonus upgradeBonus = (UpgradeBonus)((int)objects[0]);
				bool isAutoBuyChecked = (bool)objects[1];
				UpgradeBonusHelper.BuyUpgradeBonusForOneDay(upgradeBonus, isAutoBuyChecked);
				// isConfirmToBuyShowed is shared by the day, week and month handlers, so it has to
				// return to false after each purchase or the next click would buy without a price
				// check.
				isConfirmToBuyShowed = !isConfirmToBuyShowed;
			}
			else
			{
				// First click: with enough gold, the flag is raised and a confirmation is shown
				// with this same method as its accept callback. Accepting re-enters here with the
				// flag set. Refusing goes to OnBuyRefuse. With too little gold the flag stays
				// false.
				int upgradeBonusForOneDayPrice = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay((UpgradeBonus)((int)objects[0]));
				if (Profile.Pilot.Gold >= upgradeBonusForOneDayPrice)
				{
					isConfirmToBuyShowed = !isConfirmToBuyShowed;
					UpgradeBonusHelper.ShowBuyUpgradeBonusMessage((UpgradeBonus)((int)objects[0]), upgradeBonusForOneDayPrice, OnBuyDayClick, objects, OnBuyRefuse, null, string.Empty);
				}
				else
				{
					Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, upgradeBonusForOneDayPrice });
				}
			}
		}

		private static void OnBuyMonthClick(object[] objects)
		{
			if (isConfirmToBuyShowed)
			{
				UpgradeBonus upgradeBonus = (UpgradeBonus)((int)objects[0]);
				bool isAutoBuyChecked = (bool)objects[1];
				UpgradeBonusHelper.BuyUpgradeBonusForOneMonth(upgradeBonus, isAutoBuyChecked);
				isConfirmToBuyShowed = !isConfirmToBuyShowed;
			}
			else
			{
				int upgradeBonusForOneMonthPrice = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneMonth((UpgradeBonus)((int)objects[0]));
				if (Profile.Pilot.Gold >= upgradeBonusForOneMonthPrice)
				{
					isConfirmToBuyShowed = !isConfirmToBuyShowed;
					UpgradeBonusHelper.ShowBuyUpgradeBonusMessage((UpgradeBonus)((int)objects[0]), upgradeBonusForOneMonthPrice, OnBuyMonthClick, objects, OnBuyRefuse, null, string.Empty);
				}
				else
				{
					Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, upgradeBonusForOneMonthPrice });
				}
			}
		}

		private static void OnBuyRefuse(object[] objects)
		{
			// Clearing the flag makes the next buy click start again from the gold check.
			isConfirmToBuyShowed = false;
		}

		private static void OnBuyWeekClick(object[] objects)
		{
			if (isConfirmToBuyShowed)
			{
				UpgradeBonus upgradeBonus = (UpgradeBonus)((int)objects[0]);
				bool isAutoBuyChecked = (bool)objects[1];
				UpgradeBonusHelper.BuyUpgradeBonusForOneWeek(upgradeBonus, isAutoBuyChecked);
				isConfirmToBuyShowed = !isConfirmToBuyShowed;
			}
			else
			{
				int upgradeBonusForOneWeekPrice = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneWeek((UpgradeBonus)((int)objects[0]));
				if (Profile.Pilot.Gold >= upgradeBonusForOneWeekPrice)
				{
					isConfirmToBuyShowed = !isConfirmToBuyShowed;
					UpgradeBonusHelper.ShowBuyUpgradeBonusMessage((UpgradeBonus)((int)objects[0]), upgradeBonusForOneWeekPrice, OnBuyWeekClick, objects, OnBuyRefuse, null, string.Empty);
				}
				else
				{
					Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, upgradeBonusForOneWeekPrice });
				}
			}
		}

        /// <summary>
        /// Draw upgrade bonus icon
        /// </summary>
        /// <param name="left">Left.</param>
        /// <param name="top">Top.</param>
        /// <param name="upgradeBonus">Upgrade bonus.</param>
        /// <param name="getKindOfTime">Get kind of time.</param>
        private static void DrawBoostImage(int left, int top, UpgradeBonus upgradeBonus, string getKindOfTime)
        {
            const int IconHeight = 82;

            Texture icon = UpgradeBonusHelper.GetIconForUpgradeBonus(upgradeBonus);
            // Scales the icon to a height of 82 while keeping its aspect ratio. A 246x164 icon
            // gives a multiplier of 2 and a width of 123, which is then centred in a 121-wide box.
            // The drawn size is then reduced by 25 in each direction.
            float heightMultiplier = ((float)icon.height / IconHeight);
            int height = IconHeight;
            int width = (int)((float)icon.width / heightMultiplier);
            const int BoxWidth = 121;
            int topOffset = 2;
            int widthOffset = (BoxWidth - width) / 2;
            Rect boostRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + topOffset + widthOffset, top + 2, width - 25, height - 25, 0, 0);
            GUI.DrawTexture(boostRect, icon);

            bool isEnabled = UpgradeBonusHelper.IsUpgradeBonusInstalled(upgradeBonus);
            // An installed bonus shows its remaining time in orange. Otherwise the localized "not
            // installed" text is shown in grey.
            string timeLabel = isEnabled ? MoneyHelper.GetFormattedTimeHourMinutesString((int)UpgradeBonusHelper.GetSecondsLeftForUpgradeBonusInstalled(upgradeBonus), true, true, false) : LocalizationManager.ToLocalizedString(LocalizationKey.NotInstalled);

            GUIStyle labelStyle = StyleHelper.LabelStyle;
            labelStyle.normal.textColor = ColorHelper.OrangeColor;
            labelStyle.alignment = TextAnchor.LowerCenter;
            FontHelper.SetFontSize(FontSize.Pt18);
            Rect infoRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2, top + height - 25, 96, 25, 0, 0);
            LabelHelper.GuiLabel(infoRect, GetDurationText(getKindOfTime), labelStyle);

            FontHelper.SetFontSize(FontSize.Pt24);
            GUIStyle rightInfoStyle = StyleHelper.LabelStyle;
            if (isEnabled)
            {
                rightInfoStyle.normal.textColor = ColorHelper.OrangeColor;
            }
            else
            {
                rightInfoStyle.normal.textColor = ColorHelper.GreyColor;
            }

            rightInfoStyle.alignment = TextAnchor.MiddleCenter;
            Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 470, top + 2, 115, height, 0, 0);
            LabelHelper.GuiLabel(labelRect, timeLabel, rightInfoStyle);
        }

		private static void DrawAutoBuyCheckBox(int left, int top, UpgradeBonus upgradeBonus, string kindOfTime)
		{
			// Converts the duration kind to days (day 1, week 7, anything else 30) so that only
			// the cell matching the stored auto-buy period shows the flag. A period of 7, for
			// example, marks only the week cell, and 0 marks none.
			int autoBuyPeriodInDays = UpgradeBonusHelper.GetAutoBuyPeriod(upgradeBonus);
			int actualPeriod = 0;
			switch (kindOfTime)
			{
				case "day":
					actualPeriod = 1;
					break;
				case "week":
					actualPeriod = 7;
					break;
				default:
					actualPeriod = 30;
					break;
			}

            if (autoBuyPeriodInDays != 0 && autoBuyPeriodInDays == actualPeriod)
			{
                Texture checkBox = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBoostAutoBuyFlag"];

				Rect checkBoxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 83, top - 4 + (checkBox.height / 2), checkBox.width, checkBox.height, 0, 0);
				GUI.DrawTexture(checkBoxRect, checkBox);
				// The flag itself is the button, and clicking it asks whether to turn auto-buy
				// off.
				ButtonHelper.Button(checkBoxRect, OnAutoBuyCheckBoxClick, new object[] { upgradeBonus }, null, null, true, true);
			}
		}

		private static void OnAutoBuyCheckBoxClick(object[] objects)
		{
			UpgradeBonus upgradeBonus = (UpgradeBonus)((int)objects[0]);
			UpgradeBonusHelper.ShowTurnOffAutoBuyUpgradeBonusMessage(upgradeBonus);
		}

		private static string GetDurationText(string getKindOfTime)
		{
			string durationTypeText = string.Empty;
			switch (getKindOfTime)
			{
				case "day":
					// Uses the same 1, 7 and 30 day mapping as DrawAutoBuyCheckBox, so the label
					// and the auto-buy flag agree.
					durationTypeText = "1 " + LocalizationManager.ToLocalizedString(LocalizationKey.Day);
					break;
				case "week":
					durationTypeText = "7 " + LocalizationManager.ToLocalizedString(LocalizationKey.DaysLong);
					break;
				default:
					durationTypeText = "30 " + LocalizationManager.ToLocalizedString(LocalizationKey.DaysLong);
					break;
			}

			return durationTypeText;
		}

        /// <summary>
        /// Draw caption for upgrade bonus
        /// </summary>
        /// <param name="offsetLeft">Offset left.</param>
        /// <param name="offsetTop">Offset top.</param>
        /// <param name="caption">Caption.</param>
        private static void DrawBoostName(int offsetLeft, int offsetTop, string caption)
        {
            const int CaptionWidth = 300;
            // Caption at +150 across the cell, 84 high (89 - 5).
            int captionHeight = ItemFullHeight - 5;
            FontHelper.SetFontSize(FontSize.Pt24);
            GUIStyle boostNameStyle = StyleHelper.LabelStyle;
            boostNameStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, offsetLeft + 150, offsetTop, CaptionWidth, captionHeight, 0, 0);
            LabelHelper.GuiLabel(rect, caption, boostNameStyle);
        }

		#endregion

		#region Recommended applications

		private static void DrawDownloadItem(ChaosRecommendedApplication chaosRecommendedApplication, int top, int tabHeight)
		{
			Texture icon = chaosRecommendedApplication.Icon;
			// Wraps the application as the only array element, so OnRecommendedApplicationClick
			// can cast objects[0] back to it.
			DrawDownloadItem(OnRecommendedApplicationClick, new object[] { chaosRecommendedApplication }, icon, chaosRecommendedApplication.Name, chaosRecommendedApplication.Description, top, tabHeight);
		}

		/// <summary>
		/// Get Facebook link
		/// </summary>
		/// <param name="top">Top.</param>
		/// <param name="tabHeight">Tab height.</param>
		private static void DrawFaceBookItem(int top, int tabHeight)
		{
			Texture icon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuFacebookMain"];
			// Passes fixed English name and description strings, not localized ones.
			DrawFaceBookLink(OnLinkFacebookAccountClick, icon, "Facebook", "Get 50 gold for link your Facebook account", top, tabHeight);
		}

		private static void OnLinkFacebookAccountClick()
		{
			// The reward shown in the confirmation is GoldStep, formatted as money.
			int gold = GoldStep;
			AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToLinkYourFacebookAccountAndGet), MoneyHelper.GetFormattedMoneyString(gold, false)), true, OnLinkFacebookAccountConfirmClick);
		}

		private static void OnLinkFacebookAccountConfirmClick(object[] objects)
		{
			// When already logged in, confirming does nothing.
			if (!FacebookBinding.IsLoggedIn)
			{
				FacebookBinding.Login(PlayerProfileHelper.RegisterFacebookAccountCallBack, string.Empty);
			}
		}

		private static void OnRecommendedApplicationClick(object[] recommendedApplicationObject)
		{
			ChaosRecommendedApplication chaosRecommendedApplication = (ChaosRecommendedApplication)recommendedApplicationObject[0];
			chaosRecommendedApplication.Download();
		}

		/// <summary>
		/// Draw Facebook link
		/// </summary>
		/// <param name="onClick">On link click</param>
		/// <param name="icon">Icon</param>
		/// <param name="name">Name</param>
		/// <param name="description">Description</param>
		/// <param name="top">Top</param>
		/// <param name="tabHeight">Tab height</param>
		private static void DrawFaceBookLink(Delegates.DelegateWithoutParameters onClick, Texture icon, string name, string description, int top, int tabHeight)
		{
			int itemHeight = 100;

			Texture rewardsTab = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardTab"];
			Rect rewardsTabRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, rewardsTab.width, tabHeight, 0, 0);
			GUI.DrawTexture(rewardsTabRect, rewardsTab);

			// The whole tab background is the click target, not just the icon or text.
			ButtonHelper.Button(rewardsTabRect, onClick);

			if (icon != null)
			{
				rewardsTab = icon;
				int iconWidth = rewardsTab.width;
				int iconHeight = rewardsTab.height;
				int maxSize = Mathf.Max(iconHeight, iconWidth);
				// Scales the longer side down to 100 and keeps the aspect ratio with integer
				// division. A 200x150 icon becomes 100x75, centred on x 60 and vertically within
				// the tab.
				if (maxSize > itemHeight)
				{
					iconHeight = (iconHeight * itemHeight) / maxSize;
					iconWidth = (iconWidth * itemHeight) / maxSize;
				}

				rewardsTabRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 60 - (iconWidth / 2), top + ((tabHeight - iconHeight) / 2), iconWidth, iconHeight, 0, 0);
				GUI.DrawTexture(rewardsTabRect, rewardsTab);
			}

			int xOffset = 120;
			rewardsTabRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, xOffset, top + 5, 500, 100, 0, 0);
			GUIStyle labelStyle = StyleHelper.LabelStyle;

			labelStyle.normal.textColor = ColorHelper.OrangeColor;
			LabelHelper.GuiLabel(rewardsTabRect, name, labelStyle);

			rewardsTabRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, xOffset, top, 550, tabHeight + 20, 0, 0);
			labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
			labelStyle.alignment = TextAnchor.MiddleLeft;
			LabelHelper.GuiLabel(rewardsTabRect, description, labelStyle);
		}

		/// <summary>
		/// Draw downloadable item
		/// </summary>
		/// <param name="onClick">On link click</param>
		/// <param name="recommendedApplicationObject">Recommended application object</param>
		/// <param name="icon">Icon</param>
		/// <param name="name">Name</param>
		/// <param name="description">Description</param>
		/// <param name="top">Top</param>
		/// <param name="tabHeight">Tab height</param>
		private static void DrawDownloadItem(Delegates.DelegateWithManyParameters onClick, object[] recommendedApplicationObject, Texture icon, string name, string description, int top, int tabHeight)
		{
			int itemHeight = 100;

			Texture rewardsTab = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardTab"];
			Rect rewardsTabRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, rewardsTab.width, tabHeight, 0, 0);
			GUI.DrawTexture(rewardsTabRect, rewardsTab);

			// Same layout as DrawFaceBookLink, but the click callback receives the given object
			// array.
			ButtonHelper.Button(rewardsTabRect, onClick, recommendedApplicationObject);

			if (icon != null)
			{
				rewardsTab = icon;
				int iconWidth = rewardsTab.width;
				int iconHeight = rewardsTab.height;
				int maxSize = Mathf.Max(iconHeight, iconWidth);
				if (maxSize > itemHeight)
				{
					iconHeight = (iconHeight * itemHeight) / maxSize;
					iconWidth = (iconWidth * itemHeight) / maxSize;
				}

				rewardsTabRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 60 - (iconWidth / 2), top + ((tabHeight - iconHeight) / 2), iconWidth, iconHeight, 0, 0);
				GUI.DrawTexture(rewardsTabRect, rewardsTab);
			}

			int xOffset = 120;
			rewardsTabRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, xOffset, top + 5, 500, 100, 0, 0);
			GUIStyle labelStyle = StyleHelper.LabelStyle;

			labelStyle.normal.textColor = ColorHelper.OrangeColor;
			LabelHelper.GuiLabel(rewardsTabRect, name, labelStyle);

			rewardsTabRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, xOffset, top, 550, tabHeight + 20, 0, 0);
			labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
			labelStyle.alignment = TextAnchor.MiddleLeft;
			LabelHelper.GuiLabel(rewardsTabRect, description, labelStyle);
		}

		#endregion

		#endregion

		#region In-App

		private static void DrawBoxForSilverSlider()
		{
			Texture menuBackLineTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
			Rect menuBackLineRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640, -1, -1);
			// The backdrop is drawn at opacity 0 and then reset so the panel and controls below
			// are drawn normally.
			ColorHelper.SetOpacity(0);
			GUI.DrawTexture(menuBackLineRect, menuBackLineTexture);
			ColorHelper.ResetOpacity();

			int left = 130;
			int top = 230;

			Texture whiteBackTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMessageBoxEmpty"];
			Rect whiteBackRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, whiteBackTexture.width, whiteBackTexture.height, LeftNotScaleFrom, TopNotScaleFrom);
			GUI.DrawTexture(whiteBackRect, whiteBackTexture);

			// With the panel at (130, 230), the slider goes at (200, 250) and the confirm button
			// at (690, 330).
			DrawExchangeSliderSilver(left + 70, top + 20);
			DrawExchangeButtonSilver(left + 560, top + 100);
		}

		private static void DrawDialogName()
		{
			string head = LocalizationManager.ToLocalizedString(LocalizationKey.Shop);
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawTitle(head, null);
		}

		private static void DrawExchangeButtonSilver(int left, int top)
		{
			// The flag argument is true only when the profile holds at least silverToConvert
			// silver.
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(OnExchangeSilverClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Confirm), left, top, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, TextAnchor.UpperCenter, silverToConvert <= Profile.Pilot.Money, false, false, false);
		}

		private static void DrawExchangeSliderSilver(int left, int top)
		{
			const int MinValueToConvert = 10000;
			const int MaxSilver = 100000;
			const int MaxSilverOnProfile = 10000000;
			// The slider maximum follows the player's silver but stays between 100,000 and
			// 10,000,000. With 250,000 silver the maximum is 250,000; with 5,000 silver it is
			// 100,000.
			int adaptedMaxValue = Mathf.Clamp((int)Profile.Pilot.Money, MaxSilver, MaxSilverOnProfile);
			float tempSilverToConvert = silverToConvert;

			string exchangeDescription = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ConvertTo), MoneyHelper.GetFormattedMoneyString(silverToConvert, true), MoneyHelper.GetFormattedMoneyString(MoneyHelper.SilverToGoldExchange(silverToConvert), false));
			// The next-to-last argument is true once the value passes half of the range above the
			// minimum. With a maximum of 100,000 that is above 45,000.
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawSlider(left, top, null, exchangeDescription, ref tempSilverToConvert, MinValueToConvert, adaptedMaxValue, true, false, null, silverToConvert > ((adaptedMaxValue - MinValueToConvert) / 2), true);
			// Rounds down to a multiple of 10,000, so 37,500 becomes 30,000. Because the slider
			// minimum is 10,000, the result never falls below it.
			silverToConvert = ((int)(tempSilverToConvert / 10000)) * 10000;
		}

		private static void DrawProducts(bool extraTop)
		{
			const int ItemFullHeight = 75;

			int visbileItemsCount = 6;

			int left = 110;
			// With extraTop, the list starts one row lower: 63 + 75 = 138.
			int top = Top + (extraTop ? ItemFullHeight : 0);
			int visibleWidth = 715;
			int visibleHeight = ItemFullHeight * visbileItemsCount;

			// Gold and silver products are listed in two columns, each sorted by MoneyToBuy in
			// ascending order, and both start at row 0.
			IOrderedEnumerable<StoreKitProduct> sortedProducts = StoreKitManager.StoreKitProducts.Where(p => p.IsGold).OrderBy(p => p.MoneyToBuy);
			IOrderedEnumerable<StoreKitProduct> sortedSilverProducts = StoreKitManager.StoreKitProducts.Where(p => p.IsSilver).OrderBy(p => p.MoneyToBuy);

			// The scrollable height is based on the gold product count only. For example, 6 gold
			// products give 450.
			Slider.BeginSlider(left, top, visibleWidth, visibleHeight, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 0, 0, visibleWidth, sortedProducts.Count() * ItemFullHeight, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);

			int productIndex = 0;
			foreach (StoreKitProduct product in sortedProducts)
			{
				DrawProduct(product, ItemFullHeight * productIndex, productIndex, true);
				productIndex++;
			}

			// The row index restarts for silver, so the two columns line up row by row and
			// GetBonusByIndex gives each column the same fallback bonuses.
			productIndex = 0;
			foreach (StoreKitProduct product in sortedSilverProducts)
			{
				DrawProduct(product, ItemFullHeight * productIndex, productIndex, false);
				productIndex++;
			}

			Slider.EndSlider();
			Slider.DrawVerticalScrollBar(left + visibleWidth - 9, top, visibleHeight, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
		}

		private static void DrawProduct(StoreKitProduct product, int top, int index, bool isGoldColumn)
		{
		    FontHelper.SetFontSize(FontSize.Pt30);
			int left = 25;
            Texture bakedProductTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPurchaseButton"];

            int productWidth = 265;
            int priceWidth = 110;
            // Outside iOS the price box is not drawn, so the layout shifts by 110 / 2 - 8 = 47.
            // The gold column then starts at 72 and the silver column at 353. On iOS they start at
            // 25 and 400.
            int priceOffset = Version.IsIOs ? 0 : (priceWidth / 2) - 8;
            left += isGoldColumn ? priceOffset : productWidth + priceWidth - priceOffset;

            // The background rect is 265 + 47 = 312 wide for gold and 265 + 47 + 41 = 353 for
            // silver (265 and 306 on iOS).
            Rect productRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - (isGoldColumn ? priceOffset : 0), top, productWidth + priceOffset + (isGoldColumn ? 0 : 41), 62, 0, 0);
			GUI.DrawTexture(productRect, bakedProductTexture);
			// While a purchase is pending, the background is still drawn but gets no button, so a
			// second purchase cannot start.
			if (!IsPurchaseButtonPressed)
			{
				ButtonHelper.Button(productRect, OnBuyProductClick, new object[] { product });
			}

			productRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (isGoldColumn ? -65 : 55), top - 5, isGoldColumn ? bakedProductTexture.width - 5 : 230 + priceOffset, 72, 0, 0);
			GUIStyle labelStyle = StyleHelper.LabelStyle;
            labelStyle.normal.textColor = isGoldColumn ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
			labelStyle.alignment = isGoldColumn ? TextAnchor.MiddleRight : TextAnchor.MiddleLeft;
			string description = LocalizationManager.ToLocalizedString(LocalizationKey.Buy) + " " + GetDescriptionForProduct(product);
			LabelHelper.GuiLabel(productRect, description, labelStyle);

            Texture currencyIcon = isGoldColumn ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverBig"];
			productRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (isGoldColumn ? 223 : 10), top + 14, currencyIcon.width, currencyIcon.height, 0, 0);
			GUI.DrawTexture(productRect, currencyIcon);

			bool isIOs = Version.IsIOs;
			// Only gold products on iOS show the store price box, at x 290.
			if (isGoldColumn && isIOs)
			{
				DrawPrice(left + productWidth, top, priceWidth, product);
			}

			// The gold bonus frame is fixed at x 25. The silver frame follows its column: 353 +
			// 285 = 638, or 645 on iOS.
			DrawPercentageBonus(isGoldColumn ? 25 : left + 245 + (isIOs ? 0 : 40), top, isGoldColumn, product, index);
		}

		private static void DrawPrice(int left, int top, int width, StoreKitProduct product)
		{
			Texture grayPriceBorderTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
            Rect grayPriceBorderRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, width, 62, 0, 0);
			GUI.DrawTexture(grayPriceBorderRect, grayPriceBorderTexture);

			GUIStyle labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
			labelStyle.alignment = TextAnchor.MiddleCenter;
			LabelHelper.GuiLabel(grayPriceBorderRect, product.Price + " " + product.CurrencySymbol, labelStyle);
		}

		private static void DrawPercentageBonus(int left, int top, bool isGold, StoreKitProduct product, int index)
		{
            Texture percentageBonusBackground = isGold ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBonusFrameGold"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBonusFrameSilver"];
            int frameWidth = percentageBonusBackground.width;
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, frameWidth, percentageBonusBackground.height - 5, 0, 0);
			GUI.DrawTexture(rect, percentageBonusBackground);

			string bonusText = "-";
			// A product's own BonusValue wins. Otherwise the row position supplies a default. A
			// result of 0 leaves the "-" placeholder.
			int bonus = product.BonusValue > 0 ? product.BonusValue : GetBonusByIndex(index);
			if (bonus > 0)
			{
				bonusText = string.Format("{0}%\n{1}", bonus, LocalizationManager.ToLocalizedString(LocalizationKey.Bonus).ToLower());
			}

			// Japanese text uses the smaller font so the two-line bonus label fits the frame.
			if (Profile.ProfileData.Language == Language.Japanese)
			{
				FontHelper.SetFontSize(FontSize.Pt18);
			}
			else
			{
				FontHelper.SetFontSize(FontSize.Pt24);
			}

			GUIStyle labelStyle = StyleHelper.LabelStyle;
			labelStyle.alignment = TextAnchor.MiddleCenter;
            labelStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
			LabelHelper.GuiLabel(rect, bonusText, labelStyle);
		}

		private static int GetBonusByIndex(int index)
		{
			int bonus = 0;
			// Rows 0 to 5 map to 0, 15, 20, 30, 40 and 50 percent. Row 0 and any row from 6 on
			// give 0, which shows "-".
			switch (index)
			{
				case 0:
					bonus = 0;
					break;
				case 1:
					bonus = 15;
					break;
				case 2:
					bonus = 20;
					break;
				case 3:
					bonus = 30;
					break;
				case 4:
					bonus = 40;
					break;
				case 5:
					bonus = 50;
					break;
			}

            return bonus;
		}

		private static string GetDescriptionForProduct(StoreKitProduct product)
		{
			// The cast drops any fraction of MoneyToBuy before formatting.
			int goldToBuy = (int)product.MoneyToBuy;
			string description = MoneyHelper.GetFormattedMoneyString(goldToBuy);
            return description;
		}

		private static void DrawPayByMobileButton()
		{
			if (FortumoManager.CanPayByMobile)
			{
                Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.PayByMobile), OnPayByMobileClick, 670, 585, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, true);
			}
		}

		private static void OnBuyProductClick(object[] objects)
		{
			// Ignores calls unless exactly one argument is passed. If Purchase returns false,
			// nothing changes and the buttons stay active.
			if ((objects != null) && (objects.Length == 1))
			{
				StoreKitProduct product = (StoreKitProduct)objects[0];
				if (product.Purchase())
				{
					IsPurchaseButtonPressed = true;
					ResetExchangeTextBoxes();
				}
			}
		}

		private static void OnPayByMobileClick(object[] objects)
		{
			FortumoManager.PaymentRequestForGold();
		}

		private static void OnExchangeGoldClick(object[] objects)
		{
			// A zero amount does nothing. Too little gold shows an alert whose callbacks run this
			// method again, which repeats the check. Zero gold gives a plain notification.
			// Otherwise a confirmation shows the silver amount that would be received.
			int gold = goldToConvert;

			if (gold > 0)
			{
				if (gold > Profile.Pilot.Gold)
				{
					if (Profile.Pilot.Gold > 0)
					{
						AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughGold), false, OnExchangeGoldClick, null, OnExchangeGoldClick);
					}
					else
					{
						AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughGold), false, 0f, true);
					}
				}
				else
				{
					int silver = MoneyHelper.GoldToSilverExchange(gold);
					AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirm), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ConvertTo), MoneyHelper.GetFormattedMoneyString(gold, false), MoneyHelper.GetFormattedMoneyString(silver, true)), true, OnExchangeGoldClickConfirm);
				}
			}
		}

		private static void OnExchangeGoldClickConfirm(object[] objects)
		{
			int gold = goldToConvert;
			int silver = MoneyHelper.GoldToSilverExchange(gold);
			// Moves the currencies when the confirmation is accepted, then sets the amount to 1,
			// not the 50 Awake uses.
			Profile.Pilot.Gold -= gold;
			Profile.Pilot.Money += silver;
			ResetExchangeTextBoxes();
			goldToConvert = 1;
		}

		private static void OnExchangeSilverClick(object[] objects)
		{
			int silver = silverToConvert;
			if (silver > 0)
			{
				// Not enough silver gives only a notification. Otherwise the confirmation shows
				// the gold amount that would be received.
				if (silver > Profile.Pilot.Money)
				{
					AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughSilver), false, 0f, true);
				}
				else
				{
					int gold = MoneyHelper.SilverToGoldExchange(silver);
					AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirm), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ConvertTo), MoneyHelper.GetFormattedMoneyString(silver, true), MoneyHelper.GetFormattedMoneyString(gold, false)), true, OnExchangeSilverClickConfirm);
				}
			}
		}

		private static void OnExchangeSilverClickConfirm(object[] objects)
		{
			int silver = silverToConvert;
			// The balance is checked again on confirmation. If it has fallen below the amount,
			// nothing is exchanged and the amount is kept.
			if (silver <= Profile.Pilot.Money)
			{
				int gold = MoneyHelper.SilverToGoldExchange(silver);
				Profile.Pilot.Money -= silver;
				Profile.Pilot.Gold += gold;
				ResetExchangeTextBoxes();
				// Returns to the slider minimum so the next exchange starts from a valid value.
				silverToConvert = 10000;
			}
		}

        /// <summary>
        /// Upgrades the click.
        /// </summary>
        /// <param name="objects">The objects.</param>
	    private static void OnUpgradesClick(object[] objects)
	    {
	    }

	    #endregion

	    #region Event listeners

	    private static void PurchaseCancelled(string error)
		{
			// Clearing the pending flag lets DrawProduct show the buy buttons again.
			IsPurchaseButtonPressed = false;
		}

		private static void PurchaseFailed(string error)
		{
			IsPurchaseButtonPressed = false;
		}

		private static void PurchaseSuccessful(string productIdentifier, string receipt, int quantity)
		{
			IsPurchaseButtonPressed = false;
			// Only money products close the screen after a successful purchase; other products
			// keep it open.
			if (StoreKitManager.MoneyProductIdentifiers.Contains(productIdentifier))
			{
				Back();
			}
		}

		#endregion

		private static void ResetExchangeTextBoxes()
		{
		}

		#region Question window for unlock all

		private static void DrawUnlockAllWindow()
		{
			// A half-opacity overlay goes behind the modal, which is drawn last in DrawBox so it
			// sits above the tab content.
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawLoadingScreen(0.5f, 0, null);
			
			Texture messageTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowSmall"];
			// Centred on the 960x640 reference screen, using (480, 320) as the anchor.
			Rect messageRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 480 - (messageTexture.width / 2), 320 - (messageTexture.height / 2), messageTexture.width, messageTexture.height, 480, 320);
			GUI.DrawTexture(messageRect, messageTexture);

			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawWindowCaption(LocalizationManager.ToLocalizedString(LocalizationKey.UnlockAll).ToUpper(), true, false, 55, false, false);
			DrawUnlockLabel();
			// Cancel at x 200 and Unlock at x 500, both at y 460 with the same centre anchor as
			// the window.
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.Cancel), OnBuyUnlockAllCancel, 200, 460, 480, 320, true);
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.Unlock), OnBuyUnlockAll, 500, 460, 480, 320, true);
		}

		private static void DrawUnlockLabel()
		{
			FontHelper.SetFontSize(FontSize.Pt24);
			Rect insideBigMessageRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 135, 143, 690, 500, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
			GUIStyle labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
			string unlockAllDescription = LocalizationManager.ToLocalizedString(LocalizationKey.UnlockAllDescription);
			LabelHelper.GuiLabel(insideBigMessageRect, unlockAllDescription, labelStyle);
		}

		private static void OnBuyUnlockAll(object[] empty)
		{
			// Sets the flag before the store call and closes the window right away, whatever the
			// purchase result turns out to be.
			GuiMenuMain.IsBuyingUnlock = true;
			StoreKitManager.UnlockContentProfile();
			isUnlockAllWindowShowing = false;
		}

		private static void OnBuyUnlockAllCancel(object[] empty)
		{
			isUnlockAllWindowShowing = false;
		}

		#endregion

        #region Paging

        /// <summary>
        /// Gets the pages count
        /// It's not dynamic, hardcoded, incase of boost adding should just increment this one
        /// </summary>
        /// <returns>Pages count</returns>
	    private static int GetPagesCount()
	    {
	        return pagesCount;
	    }

        /// <summary>
        /// Callback method, that changes current page to selected page
        /// </summary>
        /// <param name="objects">Object[] with 1 integer param as a page index</param>
	    private static void ChangePageTo(object[] objects)
		{
			// Stops 0.45 of a page short of the chosen page, on the side it is coming from, and
			// lets the magnet finish. From page 0 to page 2, the slider jumps to 720 * 1.55 = 1116
			// and then snaps to round(1.55) * 720 = 1440. From page 3 to page 1 it jumps to 1044,
			// which rounds back to 720.
			int changeToIndex = (int)objects[0];
			int direction = GetCurrentPageIndex() - changeToIndex;
			
			Slider.MoveToHorizontalPosition((int)(ItemFullWidth * (changeToIndex + (direction < 0 ? -0.45f : (direction > 0 ? 0.45f : 0)))));
			// Zero speed makes the snap target the nearest page, which the 0.45 offset keeps on
			// the chosen page.
			touchSpeedX = 0.0f;
			// When the page changes, blocks swipe and mouse input until UpdateSlider sees the magnet
			// time run out, so a drag cannot fight the animated page change.
			isUpdate = direction == 0;
			// Starting the magnet from the jump position with the timer at zero runs the final 0.5
			// s glide.
			positionXStartedMagnet = Slider.ScrollPositionXNotScaled;
			timeAfterSliderMagnetingStarted = 0.0f;
		}

		#endregion

        /// <summary>
        /// Updates the slider.
        /// </summary>
        private static void UpdateSlider()
        {
            MagnetSlider();
            // Once the origin is within a pixel of the target, they are made equal so
            // MagnetSlider's inequality stops the movement.
            if (Mathf.Abs(positionXStartedMagnet - GetPositionToMagnet()) < 1)
            {
                positionXStartedMagnet = GetPositionToMagnet();
            }

            // The timer only grows below TimeToMagnet, so it stays here until OnTouchEnded or
            // ChangePageTo resets it. Until then, this branch re-enables input and zeroes
            // touchSpeedX at the start of every frame, including frames of a mobile drag.
            if (timeAfterSliderMagnetingStarted >= TimeToMagnet)
            {
                isUpdate = true;
                touchSpeedX = 0f;
            }
        }

		#endregion
	}
}
