/*
 * Draws and drives a horizontally sliding menu of discounted helicopter offers, downloaded as JSON
 * and shown two per page. Awake resets the snap state, scrolls to the start and begins the
 * download; OnGui draws the window, then either the offer cards with paging dots or a loading
 * screen; Update moves the slider from mouse or single-touch drags and, once input stops, eases it
 * onto a page boundary. Static fields shared by all methods hold the offer list, drag speed and
 * snap progress, so offers appear only after Awake has started the download and its callback has
 * filled the list. Buying runs from a card's button through ownership, rank and gold checks and a
 * confirmation alert to BuyPromo, which charges gold, grants the helicopter and its boosts, and
 * saves the profile.
 */
using System;
using System.Collections.Generic;
using Assets.Plugins.Analytics;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players;
using Irrelevant.Assets.Scripts;
using Irrelevant.Assets.Scripts.GuiMenu;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using UnityEngine;
using UnityUtils;

/// <summary>
/// Menu with discount in helicopters promotion.
/// </summary>
public static class GuiMenuPromotion
{
    #region Constants

    private const float IpadRatio = 1.06667f;
    /// <summary>
    /// Item full sizes is including spaces, forms current size.
    /// </summary>
    private static readonly int ItemFullHeight = 227;
    /// <summary>
    /// Item full sizes is including spaces, forms current size.
    /// </summary>
    private static readonly int ItemFullWidth = 720;
    /// <summary>
    /// Item sizes is not including spaces.
    /// </summary>
    private static readonly int ItemWidth = 705;
    /// <summary>
    /// Unscaled origin of the window; the slider viewport sits 5 units right of Left and 56 below
    /// Top.
    /// </summary>
    private static readonly int Left = 120;
    private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
    /// <summary>
    /// Single shared slider; its unscaled X scroll position drives page culling, the current page
    /// index and the snap animation.
    /// </summary>
    private static readonly GuiMenuSlider Slider = new GuiMenuSlider();
    /// <summary>
    /// Length in seconds of the snap animation; UpdateSlider also re-enables drag input once this
    /// much time has passed.
    /// </summary>
    private static readonly float TimeToMagnet = 0.5f;
    private static readonly int Top = 63;
    private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;

    #endregion

    #region Static Members

    /// <summary>
    /// Null until the first download returns; offers are laid out as page * 2 + row.
    /// </summary>
    private static List<ActionItem> actionItems;
    /// <summary>
    /// Mouse-only flag that the button was already down last frame, so a movement delta can be
    /// taken.
    /// </summary>
    private static bool isBeginTouch;
    /// <summary>
    /// Prevents overlapping downloads and makes OnGui show the loading screen while the list is
    /// still empty.
    /// </summary>
    private static bool isLoadingActions;
    /// <summary>
    /// While false, Update skips all drag handling; ChangePageTo clears it and UpdateSlider sets it
    /// again.
    /// </summary>
    private static bool isUpdate = true;
    private static bool lastDirectionIsLeft;
    /// <summary>
    /// Scroll position the current snap animation starts from; MagnetSlider interpolates from here
    /// to the snap target.
    /// </summary>
    private static int positionXStartedMagnet;
    /// <summary>
    /// Changes from 0 to TimeToMagnet.
    /// </summary>
    private static float timeAfterSliderMagnetingStarted;
    /// <summary>
    /// Pointer X in screen pixels from the previous frame, overwritten each frame to get the next
    /// delta.
    /// </summary>
    private static float touchBeginX;
    /// <summary>
    /// Smoothed horizontal drag speed in screen pixels per second; positive while the pointer moves
    /// right. GetPositionToMagnet compares its magnitude with 400.
    /// </summary>
    private static float touchSpeedX;

    #endregion

    #region Public Methods

    public static void Awake()
    {
        // Zeroing the timer and start position makes the next snap begin fresh from the start;
        // DrawBlank also calls Awake to reload when an offer expires.
        timeAfterSliderMagnetingStarted = 0;
        positionXStartedMagnet = 0;
        Slider.MoveToHorizontalPosition(0);
        LoadActions();
    }

    public static void OnGui()
    {
        DrawBox();

        // Cards and paging appear only for a non-empty list; an empty list after loading has
        // finished leaves just the window.
        if (actionItems != null && actionItems.Count > 0)
        {
            DrawBlanks();
            DrawPagings();
        }
        else if (isLoadingActions)
        {
            GuiMenuCommon.Draw.DrawLoadingScreen(0.7f, 0.6f, LocalizationManager.ToLocalizedString(LocalizationKey.Loading));
        }
    }

    public static void Update()
    {
        UpdateSlider();
        // Paging clicks are checked first so a tap on a dot is not also taken as a drag; while
        // isUpdate is false the input is ignored but UpdateSlider above still animates.
        if (GuiMenuHelper.IsPagingClicked(GetPagesCount(), LeftNotScaleFrom, TopNotScaleFrom) || !isUpdate)
        {
            return;
        }

        // Desktop drags with the mouse; mobile reacts only to exactly one touch.
        if (!Version.IsMobileOs)
        {
            UpdateMouseForScroll();
            MagnetSlider();
        }
        else
        {
            int touchCount = Input.touchCount;
            if (touchCount == 1)
            {
                Touch touch = Input.GetTouch(0);
                if (touch.phase == TouchPhase.Began)
                {
                    touchBeginX = touch.position.x;
                    touchSpeedX = 0;
                }

                if (touch.phase == TouchPhase.Moved)
                {
                    // Pixels moved since the previous frame.
                    float moveSpeedX = touch.position.x - touchBeginX;
                    touchBeginX = touch.position.x;
                    // Exponential smoothing toward the instant speed at a rate of 5 per second.
                    // Example: dt 0.02 s and a 10 px move give an instant 500 px/s, so speed goes
                    // from 0 to 0 + 500 * 0.1 = 50.
                    touchSpeedX += (moveSpeedX / Time.deltaTime - touchSpeedX) * Time.deltaTime * 5;
                    float sizeDivider = 1 / DeviceMultipliers.SizeMultiplier;
                    // Pixels are divided by SizeMultiplier to get unscaled scroll units, and
                    // subtracted so content follows the finger. Example: multiplier 2 and a 10 px
                    // move right lower the position by 5.
                    Slider.MoveToHorizontalPosition(Slider.ScrollPositionXNotScaled - (int) (moveSpeedX * sizeDivider));
                }

                if (touch.phase == TouchPhase.Ended)
                {
                    // Lifting the finger restarts the snap from wherever the slider now is.
                    OnTouchEnded();
                }
            }

            // With no touch the slider snaps; with two or more touches nothing moves.
            if (touchCount == 0)
            {
                MagnetSlider();
            }
        }
    }

    /// <summary>
    /// Sometimes user could had bought that HeliItem, 
    /// so we should refresh current and future actions to buy.
    /// </summary>
    private static void CheckActionsForValid()
    {
        // Builds a new list keeping only non-null offers with more than 5 seconds left whose
        // helicopter the player lacks; replacing the list shifts indices and page counts.
        List<ActionItem> newActionItemses = new List<ActionItem>();
        foreach (ActionItem actionItem in actionItems)
        {
            if (actionItem != null)
            {
				TimeSpan timeLeft = actionItem.ValidTillDate - DateTime.UtcNow;
                if (timeLeft.TotalSeconds > 5 && !ProfileHelicopterHelper.HasHelicopter((HelicopterModelType)actionItem.HelicopterModelType))
                {
                    newActionItemses.Add(actionItem);
                }
            }
        }

        actionItems = newActionItemses;
    }

    private static void DrawActionBlanks()
    {
        Slider.BeginSlider(Left + 5, Top + 56, ItemWidth, 500, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ItemFullWidth * GetPagesCount() - 15, 500, GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition);
        for (int verticalIndex = 0; verticalIndex < 2; verticalIndex++)
        {
            for (int horizontalIndex = 0; horizontalIndex < GetPagesCount(); horizontalIndex++)
            {
                // Same viewport test as DrawBlanks: only pages within one page width of the scroll
                // position are drawn.
                if (Slider.ScrollPositionXNotScaled > ItemFullWidth * (horizontalIndex - 1) && Slider.ScrollPositionXNotScaled < ItemFullWidth * (horizontalIndex + 1))
                {
                    int absoluteIndex = GetAbsoluteIndex(horizontalIndex, verticalIndex);
                    if (absoluteIndex < actionItems.Count)
                    {
                        DrawBlank(horizontalIndex, verticalIndex, 0, 0);
                    }
                }
            }
        }

        Slider.EndSlider();
    }

    private static void DrawBlanks()
    {
        // Viewport 705 x 500 at unscaled (125, 119); content width is pages * 720 - 15, so 3
        // offers make 2 pages and 1425 units.
        Slider.BeginSlider(Left + 5, Top + 56, ItemWidth, 500, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ItemFullWidth * GetPagesCount() - 15, 500, GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition);
        for (int verticalIndex = 0; verticalIndex < 2; verticalIndex++)
        {
            for (int horizontalIndex = 0; horizontalIndex < GetPagesCount(); horizontalIndex++)
            {
                // Draws a page only if its left edge lies within one page width of the scroll
                // position. Example: at 900, page 0 (0) fails, pages 1 (720) and 2 (1440) pass.
                if (Slider.ScrollPositionXNotScaled > ItemFullWidth * (horizontalIndex - 1) && Slider.ScrollPositionXNotScaled < ItemFullWidth * (horizontalIndex + 1))
                {
                    int absoluteIndex = GetAbsoluteIndex(horizontalIndex, verticalIndex);
                    // With an odd count the second row of the last page has no offer and is
                    // skipped.
                    if (absoluteIndex < actionItems.Count)
                    {
                        DrawBlank(horizontalIndex, verticalIndex, 0, 0);
                    }
                }
            }
        }

        Slider.EndSlider();
    }

    private static void DrawBlank(int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY)
    {
        // Callers have already bounds-checked the index.
        ActionItem actionItem = actionItems[GetAbsoluteIndex(horizontalIndex, verticalIndex)];
        if (actionItem == null)
        {
            return;
        }

        // An expired offer restarts the menu through Awake, which scrolls to the start and reloads
        // the list; nothing is drawn for it this frame.
        if (actionItem.ValidTillDate <= DateTime.UtcNow)
        {
            Awake();
            return;
        }

        // Card origin inside the slider content: page * 720 across, row * 227 down.
        int left = horizontalIndex * ItemFullWidth;
        int top = verticalIndex * ItemFullHeight;
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBox"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, notScaledFromX, notScaledFromY);
        GUI.DrawTexture(rect, texture);

        // Month name and day of the expiry in local time.
        string date = actionItem.ValidTillDate.ToLocalTime().ToString("MMMM d");
		string label = GetLabelByLanguage(actionItem);
		TimeSpan timeLeft = actionItem.ValidTillDate - DateTime.UtcNow;
        string price = MoneyHelper.GetFormattedMoneyString((int) actionItem.Price);
        string time = GetTimeLostString(timeLeft);

        HelicopterModelType type = (HelicopterModelType) actionItem.HelicopterModelType;
        int absoluteIndex = GetAbsoluteIndex(horizontalIndex, verticalIndex);

        DrawBlankLabel(left, top, date, label);
        DrawBlankImage(left, top, actionItem);
        // The three boost slots start 220 units right and 97 down from the card's corner.
        DrawBlankUpgrades(left + 220, top + 97, actionItem);
        bool alreadyHaveHelicopter = ProfileHelicopterHelper.HasHelicopter(type);
        // The button is drawn even for an owned helicopter, only dimmed, and its text is greyed
        // when the rank is too low.
        DrawBlankButton(left, top, price, absoluteIndex, alreadyHaveHelicopter, RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, type));
        DrawBlankClock(left, top, time);
    }

    private static void DrawBlankButton(int left, int top, string price, int absoluteIndex, bool alreadyHaveHelicopter, bool canHave)
    {
        int x = left + 576;
        int y = top + 95;
        if (alreadyHaveHelicopter)
        {
            // Owned helicopters get a 30% opacity button; ResetColor at the end restores full
            // colour for later drawing.
            ColorHelper.SetOpacity(0.3f);
        }

        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x, y, texture.width, texture.height, 0, 0);
        GUI.DrawTexture(rect, texture);
        // The offer's index is passed through the button so OnBuyItemClick can look it up at click
        // time; BuyActionItem itself rejects owned helicopters.
        ButtonHelper.Button(rect, OnBuyItemClick, new object[] {absoluteIndex}, default(Rect?), default(Vector2?), true, false);

        FontHelper.SetFontSize(FontSize.Pt36);
        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.MiddleLeft;
        // Price width is measured in the 36pt style so the coin and price together can be centred
        // in the button.
        int amountWidth = StyleHelper.GetStringWidth(price, style);

        int goldWidth = 42;
        Texture goldTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"];
        // Coin and price are centred as one block. Example: button width 160 and price width 60
        // give an offset of (160 - 42 - 60) / 2 = 29.
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x + (texture.width - goldWidth - amountWidth) / 2, y + 8, goldTexture.width, goldTexture.height, 0, 0);
        GUI.DrawTexture(rect, goldTexture);

        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x + (texture.width - goldWidth - amountWidth) / 2 + goldWidth, y, texture.width, 50, 0, 0);
        LabelHelper.GuiLabel(rect, price, style);

        FontHelper.SetFontSize(FontSize.Pt24);
        style.normal.textColor = canHave ? Color.white : ColorHelper.LightGreyColor;
        style.alignment = TextAnchor.MiddleCenter;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x, y + 42, texture.width + 10, 50, 0, 0);
        LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), style);

        ColorHelper.ResetColor();
    }

    private static void DrawBlankClock(int left, int top, string time)
    {
        int x = left + 580;
        int y = top + 188;
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoClock"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x, y, texture.width, texture.height, 0, 0);
        GUI.DrawTexture(rect, texture);

        FontHelper.SetFontSize(FontSize.Pt30);
        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        style.alignment = TextAnchor.MiddleLeft;
        // Time text starts 29 units right of the clock icon; the taller rect centres it vertically
        // around the icon.
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x + 29, y - 10, 200, texture.height + 20, 0, 0);
        LabelHelper.GuiLabel(rect, time, style);
    }

    private static void DrawBlankImage(int left, int top, ActionItem actionItem)
    {
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHelicopterActionModel" + actionItem.HelicopterModelType.ToString()];
        float scale = 1f;
        // Above a size multiplier of 1.2 the HD variant is used at half its pixel size, so it
        // fills the same unscaled area.
        if (DeviceMultipliers.SizeMultiplier > 1.2f)
        {
            texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHelicopterActionModel" + actionItem.HelicopterModelType.ToString() + "HD"];
            scale = 2;
        }

        int height = (int) (texture.height / scale);
        int width = (int) (texture.width / scale);
        // Bottom-aligned: the image's lower edge always sits 196 units below the card top.
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2, top + 196 - height, width, height, 0, 0);
        GUI.DrawTexture(rect, texture);

        // A lock icon at the image's lower right marks offers the player's rank cannot buy.
        if (!RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, (HelicopterModelType) actionItem.HelicopterModelType))
        {
            texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuPassword"];
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + width - 40, top + 196 - 35, texture.width / 1, texture.height / 1, 0, 0);
            GUI.DrawTexture(rect, texture);
        }

        // Drawn last so the badge in the card's top-left corner lies over the helicopter image.
        texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoNew"];
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, 0, 0);
        GUI.DrawTexture(rect, texture);
    }

    private static void DrawBlankLabel(int left, int top, string caption, string label)
    {
        // Expiry date in 30pt at the top centre, then the offer text in 24pt, inset 50 units on
        // each side, in the same orange style.
        FontHelper.SetFontSize(FontSize.Pt30);
        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.UpperCenter;
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 4, ItemWidth, 200, 0, 0);
        LabelHelper.GuiLabel(rect, caption, style);
        FontHelper.SetFontSize(FontSize.Pt24);
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 50, top + 35, ItemWidth - 100, 200, 0, 0);
        LabelHelper.GuiLabel(rect, label, style);
    }

    private static void DrawBlankUpgrade(int left, int top, Texture upgradeTexture)
    {
        // Frame and icon are both drawn at 55% size from the same corner; a null icon leaves an
        // empty frame.
        float scale = 0.55f;
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoFrame"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, (int) (texture.width * scale), (int) (texture.height * scale), 0, 0);
        GUI.DrawTexture(rect, texture);
        if (upgradeTexture != null)
        {
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, (int) (upgradeTexture.width * scale), (int) (upgradeTexture.height * scale), 0, 0);
            GUI.DrawTexture(rect, upgradeTexture);
        }
    }

    private static void DrawBlankUpgrades(int left, int top, ActionItem actionItem)
    {
        // Three fixed slots 117 units apart, one per boost field.
        int offset = 117;
        DrawBlankUpgrade(left, top, GetTextureForUpgrade(actionItem.SettedBoost1));
        DrawBlankUpgrade(left + offset, top, GetTextureForUpgrade(actionItem.SettedBoost2));
        DrawBlankUpgrade(left + offset * 2, top, GetTextureForUpgrade(actionItem.SettedBoost3));
    }

    private static void DrawBox()
    {
        GuiMenuCommon.Draw.DrawMainWindow(null);
    }

    private static void DrawPaging(int index)
    {
        // The highlighted dot comes from GetCurrentPageIndex, which uses the snap target rather
        // than the raw scroll position; clicking a dot calls ChangePageTo.
        GuiMenuHelper.DrawPagingItem(ChangePageTo, index, GetPagesCount(), GetCurrentPageIndex(), LeftNotScaleFrom, TopNotScaleFrom);
    }

    private static void DrawPagings()
    {
        for (int index = 0; index < GetPagesCount(); index++)
        {
            DrawPaging(index);
        }
    }

    private static int GetAbsoluteIndex(int horizontalIndex, int verticalIndex)
    {
        // Two rows per page, filled page by page: page 1, row 0 gives 2.
        return horizontalIndex * 2 + verticalIndex;
    }

    private static ActionItem GetActionByAbsoluteIndex(int absoluteIndex)
    {
        // Returns null for a missing list or an index past its end instead of throwing.
        if (actionItems != null && actionItems.Count > absoluteIndex)
        {
            return actionItems[absoluteIndex];
        }

        return null;
    }

    private static int GetCurrentPageIndex()
    {
        // Example: a snap target of 1440 gives page 2.
        return GetPositionToMagnet() / ItemFullWidth;
    }

    private static string GetLabelByLanguage(ActionItem actionItem)
    {
		// English text is the default for any language not listed below.
		string label = actionItem.TextEn;
		switch (Profile.ProfileData.Language)
		{
		case Language.English:
			label = actionItem.TextEn;
			break;
		
		case Language.Russian:
			label = actionItem.TextRu;
			break;
		
		case Language.German:
			label = actionItem.TextGe;
			break;
		
		case Language.French:
			label = actionItem.TextFr;
			break;
		
		case Language.Spanish:
			label = actionItem.TextSp;
			break;
		
		case Language.Chinese:
			label = actionItem.TextCh;
			break;
		
		case Language.Korean:
			label = actionItem.TextKr;
			break;
		
		case Language.Japanese:
			label = actionItem.TextJpn;
			break;
		}

        return label;
    }

    private static int GetPagesCount()
    {
        int pagesCount = 0;
        if (actionItems != null && actionItems.Count > 0)
        {
            // Two offers per page, rounded up: 3 offers give 2 pages, 4 give 2; 0 for a null or
            // empty list.
            pagesCount = Mathf.CeilToInt((actionItems.Count / 2f));
        }

        return pagesCount;
    }

    private static int GetPositionToMagnet()
    {
        // Slow drags below 400 px/s snap to the nearest page: position 1000 gives 1000 / 720 =
        // 1.39, rounded to 1, so 720.
        if (Mathf.Abs(touchSpeedX) < 400)
        {
            return Mathf.RoundToInt(Slider.ScrollPositionXNotScaled / (float) ItemFullWidth) * ItemFullWidth;
        }

        // Fast drags pick a side: moving right floors toward the earlier page, moving left ceils
        // toward the next, so 1000 with speed -500 gives 1440.
        if (touchSpeedX > 0)
        {
            return Mathf.FloorToInt(Slider.ScrollPositionXNotScaled / (float) ItemFullWidth) * ItemFullWidth;
        }

        return Mathf.CeilToInt(Slider.ScrollPositionXNotScaled / (float) ItemFullWidth) * ItemFullWidth;
    }

    private static Texture GetTextureForUpgrade(int? upgradeType)
    {
        Texture texture = null;
        // A null or unmatched boost type returns null, which DrawBlankUpgrade shows as an empty
        // frame.
        if (upgradeType != null && upgradeType == (int) HelicopterUpgradeType.Speed)
        {
            texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoSpeed"];
        }

        if (upgradeType != null && upgradeType == (int) HelicopterUpgradeType.Strength)
        {
            texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoShield"];
        }

        if (upgradeType != null && upgradeType == (int) HelicopterUpgradeType.Bullet)
        {
            texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoGun"];
        }

        if (upgradeType != null && upgradeType == (int) HelicopterUpgradeType.Rocket)
        {
            texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoRockets"];
        }

        if (upgradeType != null && upgradeType == (int) HelicopterUpgradeType.AutoAimingRocket)
        {
            texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoAutoRockets"];
        }

        return texture;
    }

    private static string GetTimeLostString(TimeSpan timeLeft)
    {
        string result;

        // Under 100 hours shows total hours, minutes and seconds without padding, so 26 h 5 m 3 s
        // is "26:5:3"; longer spans show days and remaining hours with localized units.
        if (timeLeft.TotalHours < 100)
        {
            result = string.Format("{0}:{1}:{2}", (int) timeLeft.TotalHours, timeLeft.Minutes, timeLeft.Seconds);
        }
        else
        {
            result = string.Format("{0}{1} {2}{3}", timeLeft.Days, LocalizationManager.ToLocalizedString(LocalizationKey.Days), timeLeft.Hours, LocalizationManager.ToLocalizedString(LocalizationKey.Hours));
        }

        return result;
    }

    /// <summary>
    /// Loads ActionItems' JSON collection from an URL, parses and fills actionItems.
    /// </summary>
    private static void LoadActions()
    {
        // A request already in flight makes later calls do nothing until its callback runs.
        if (!isLoadingActions)
        {
            isLoadingActions = true;
            WebRequestManager.AddWebRequest("https://promo.example/GetPromoActionItems.ashx", 60, delegate(WwwRequest sender, string result)
            {
                // Cleared first so the loading screen ends and a later reload is possible even if
                // parsing throws.
                isLoadingActions = false;
                try
                {
                    actionItems = JsonUtils.DeserializeJsonList<ActionItem>(result);

                    // A null parse result becomes an empty list so Count checks elsewhere work.
                    if (actionItems == null)
                    { 
                        actionItems = new List<ActionItem>();
                    }

                    // Offers are filtered only when JsonUtils reports no error in the list.
                    if (!JsonUtils.HasError(actionItems))
                    {
                        CheckActionsForValid();
                    }
                }
                catch (Exception exception)
                {
                    // Parse exceptions are only logged; the menu then shows whatever list is in
                    // place.
                    Debug.Log(exception.GetBaseException().Message);
                }
            });
        }
    }

    private static void MagnetSlider()
    {
        // Animates only while the timer is under 0.5 s and the start differs from the target; when
        // the timer runs out it stops until OnTouchEnded or ChangePageTo resets it.
        if (timeAfterSliderMagnetingStarted < TimeToMagnet && positionXStartedMagnet != GetPositionToMagnet())
        {
            timeAfterSliderMagnetingStarted += Time.deltaTime;
            // Linear interpolation by elapsed fraction. Example: start 1000, target 720, after
            // 0.25 s the slider is at 860.
            int scrollX = (int) Mathf.Lerp(positionXStartedMagnet, GetPositionToMagnet(), timeAfterSliderMagnetingStarted / TimeToMagnet);
            Slider.MoveToHorizontalPosition(scrollX);
        }
    }

    private static void BuyActionItem(ActionItem actionItem)
    {
        // The click is logged with the pilot's rank before any check passes.
        Analytics.LogEvent("Billing", "offer_click", "lvl" + ((int)Profile.Pilot.Rank).ToString(), 1);
        // Owned helicopters or a null offer end here with nothing shown.
        if (actionItem != null && !ProfileHelicopterHelper.HasHelicopter((HelicopterModelType)actionItem.HelicopterModelType)) 
        {
			if (RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, (HelicopterModelType) actionItem.HelicopterModelType))
            {
                int price = (int) actionItem.Price;
                // Too little gold shows a notification and never opens the confirmation.
                if (Profile.Pilot.Gold < price)
                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughGold), false, default(float), true);
                    return;
                }
                
                string message = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.AreYouSureBuyHelicopter), (HelicopterModelType) actionItem.HelicopterModelType, MoneyHelper.GetFormattedMoneyString(price)) + "?";
                // On confirmation the alert calls BuyPromo with this offer.
                AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), message, true, BuyPromo, new object[] {actionItem});
            }
            else
            {
                // Rank too low shows which rank the helicopter needs.
                GuiMenuCommon.Draw.ShowHelicopterAvailableWithRankMessage(new object[] {(HelicopterModelType)actionItem.HelicopterModelType});
            }
		}
    }

    private static void BuyPromo(object[] actionItemObject)
    {
        ActionItem actionItem = (ActionItem) actionItemObject[0];
        int price = (int) actionItem.Price;
        // Gold is checked again because it may have changed while the alert was open.
        if (Profile.Pilot.Gold >= price)
        {
            // Gold is taken before the helicopter and boosts are granted.
            Profile.Pilot.Gold -= price;

            try
            {
                ProfileHelicopterHelper.BuyHelicopter((HelicopterModelType) actionItem.HelicopterModelType, false, true);
                // Each boost field adds upgrades only when it holds a value.
                SetUpgrade(actionItem.SettedBoost1);
                SetUpgrade(actionItem.SettedBoost2);
                SetUpgrade(actionItem.SettedBoost3);
                // The profile is saved right after the grant.
                Profile.SynchronizeWithPlayerPrefsImmediately();
            }
            catch (Exception)
            {
            }
            
            // Purchase is logged with the price converted to silver.
            Analytics.LogEvent("Billing", "offer_buy", "lvl" + ((int)Profile.Pilot.Rank).ToString(), MoneyHelper.GoldToSilverExchange(price));

            // Refreshes the shown helicopter and leaves the menu.
            GuiMenuCommon.Helicopter.InitializeHelicopter();
            GuiMenuPurchase.Back();
        }
    }

    private static void SetUpgrade(int? settedBoost)
    {
        // A null boost means the offer has no upgrade in that slot.
        if (settedBoost != null)
        {
            SetUpgrade((HelicopterUpgradeType) settedBoost);
        }
    }

    private static void SetUpgrade(HelicopterUpgradeType helicopterUpgradeType)
    {
        // Adds one upgrade record for every level of the given type except WithoutUpgrade to the
        // pilot's current helicopter.
        foreach (HelicopterUpgradeLevel helicopterUpgradeLevel in Enum.GetValues(typeof(HelicopterUpgradeLevel)))
        {
			if (helicopterUpgradeLevel != HelicopterUpgradeLevel.WithoutUpgrade)
			{
				Profile.Pilot.Helicopter.Upgrades.Add(new Assets.Scripts.World.Players.PilotData.UpgradeData(helicopterUpgradeType, helicopterUpgradeLevel));
			}
        }
    }

    private static void OnBuyItemClick(object[] absoluteIndex)
    {
        // The index is looked up in the list as it stands at click time, so a shrunken list yields
        // null and no purchase.
        int id = (int)absoluteIndex[0];
        ActionItem actionItem = GetActionByAbsoluteIndex(id);
        if (actionItem != null)
        {
            BuyActionItem(actionItem);
        }
    }

    private static void OnTouchEnded()
    {
        // Restarts the snap timer with the current position as the animation's start.
        timeAfterSliderMagnetingStarted = 0;
        positionXStartedMagnet = Slider.ScrollPositionXNotScaled;
    }

    private static void UpdateMouseForScroll()
    {
        if (Input.GetMouseButton(0))
        {
            // The first pressed frame only records the pointer; movement starts on the next frame.
            if (isBeginTouch)
            {
                float moveSpeedX = Input.mousePosition.x - touchBeginX;
                touchBeginX = Input.mousePosition.x;
                touchSpeedX += (moveSpeedX / Time.deltaTime - touchSpeedX) * Time.deltaTime * 5;
                float sizeDivider = 1 / DeviceMultipliers.SizeMultiplier;
                Slider.MoveToHorizontalPosition(Slider.ScrollPositionXNotScaled - (int) (moveSpeedX * sizeDivider));
                // Resetting the snap each dragged frame makes the animation begin from wherever
                // the mouse is released.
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
            // On release the slider snaps and the next press starts a new drag.
            MagnetSlider();
            isBeginTouch = false;
        }
    }

    /// <summary>
    /// Moves the slider towards the selected page.
    /// </summary>
    /// <param name="objects">New index to magnet.</param>
    private static void ChangePageTo(object[] objects)
    {
        int index = (int) objects[0];
        // Positive when the chosen page lies left of the current one.
        int difference = GetCurrentPageIndex() - index;
        int dir = difference;
        if (difference > 0)
        {
            dir--;
        }
        else if (difference < 0)
        {
            dir++;
        }

        float sizeDivider = 1 / DeviceMultipliers.SizeMultiplier;
        // Jumps to 45% of a page short of the target on the side it comes from, and the snap
        // finishes the move. Example: page 0 to 2 jumps to 720 * 1.55 = 1116, which rounds to the
        // target 1440.
        Slider.MoveToHorizontalPosition((int) (ItemFullWidth * (index + (difference < 0 ? -0.45f : (difference > 0 ? 0.45f : 0)))));
        touchSpeedX = 0;
        // When the page changes, drag input stays blocked until UpdateSlider sees the magnet time
        // run out, so a drag cannot cancel the page change.
        isUpdate = difference == 0;
        // Starting the snap from the jump position with a zeroed timer animates the remaining 45%.
        positionXStartedMagnet = Slider.ScrollPositionXNotScaled;
        timeAfterSliderMagnetingStarted = 0;
    }

    private static void UpdateSlider()
    {
        MagnetSlider();
        // Once the start is within 1 unit of the target they are made equal, which stops
        // MagnetSlider by its second condition.
        if (Mathf.Abs(positionXStartedMagnet - GetPositionToMagnet()) < 1)
        {
            positionXStartedMagnet = GetPositionToMagnet();
        }

        // After the snap time has passed, drag input is enabled again and the speed cleared, so
        // the next snap uses nearest-page rounding.
        if (timeAfterSliderMagnetingStarted >= TimeToMagnet)
        {
            isUpdate = true;
            touchSpeedX = 0;
        }
    }

    #endregion
}
