/*
 * Runs a static shop screen that lists the helicopters the profile does not own yet and sells them
 * through the store. The list is built on Awake and shown in a horizontal slider, four rows per
 * page, with one page-indicator item per page. Dragging with the mouse or a single touch moves the
 * slider, and on release it snaps to a page boundary over half a second. Clicking a page indicator
 * or finishing a purchase also goes through this shared static snap state. A confirmed purchase is
 * matched back to a model type, added to the profile, and the list is rebuilt.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.Utils.StoreKit;
using UnityEngine;
using Irrelevant.Assets.Scripts.GuiMenu;

public static class GuiMenuShopHelicopters
{

    #region Private fields

    /// <summary>
    /// Rows on one page; also the stride used to turn a page and row into a list index.
    /// </summary>
    private const int ItemsPerPage = 4;

    /// <summary>
    /// Seconds elapsed in the current snap animation; snapping stops once this reaches
    /// TimeToMagnet.
    /// </summary>
    private static float timeAfterSliderMagnetingStarted;

    /// <summary>
    /// Unscaled scroll position where the current snap began; it is the Lerp start point.
    /// </summary>
    private static int positionXStartedMagnet;

    private static bool lastDirectionIsLeft;

    /// <summary>
    /// True while the mouse button has been held for at least one frame, so the next frame can
    /// compute a drag delta.
    /// </summary>
    private static bool isBeginTouch;

    /// <summary>
    /// Pointer x in screen pixels from the previous frame, not the start of the drag, because each
    /// move overwrites it.
    /// </summary>
    private static float touchBeginX;

    /// <summary>
    /// Smoothed horizontal pointer speed in screen pixels per second; its sign and size choose the
    /// snap target in GetPositionToMagnet.
    /// </summary>
    private static float touchSpeedX;

    private static readonly int Left = 120;

    private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;

    private static readonly GuiMenuSlider Slider = new GuiMenuSlider();

    private static readonly int Top = 63;

    private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;

    /// <summary>
    /// Horizontal stride of one page in unscaled units; snap targets are multiples of it.
    /// </summary>
    private static readonly int ItemFullWidth = 720;

    /// <summary>
    /// Visible width of a page, 15 less than the stride, which leaves a gap between pages.
    /// </summary>
    private static readonly int ItemWidth = 705;

    /// <summary>
    /// Vertical stride of one row; ItemBoxHeight is the drawn box inside it.
    /// </summary>
    private static readonly int ItemFullHeight = 111;

    private static readonly int ItemBoxHeight = 107;

    private static readonly float TimeToMagnet = 0.5f;

    #endregion

    #region Events handling

    /// <summary>
    /// Must run before OnGui and Update, since it resets the snap state, scrolls to the first page
    /// and builds the helicopter list those methods read.
    /// </summary>
    public static void Awake()
    {
        GuiMenuPurchase.IsPurchaseButtonPressed = false;
        timeAfterSliderMagnetingStarted = 0;
        positionXStartedMagnet = 0;
        Slider.MoveToHorizontalPosition(0);
        helicopterItems = null;
        LoadHelicopters();
        isUpdate = true;
    }

    #region Events handling

    public static void OnGui()
    {
        DrawBox();
        if (helicopterItems != null &&
            helicopterItems.Count > 0)
        {
            DrawBlanks();
            DrawPagings();
        }
    }

    /// <summary>
    /// Advances any snap first, then ignores input on a frame where a page indicator was clicked or
    /// while a page change is still animating.
    /// </summary>
    public static void Update()
    {
        UpdateSlider();

        if (GuiMenuHelper.IsPagingClicked(GetPagesCount(), LeftNotScaleFrom, TopNotScaleFrom) ||
            !isUpdate)
        {
            return;
        }

        if (!Version.IsMobileOs)
        {
            UpdateMouseForScroll();
        }
        else
        {
            #region Mobile

            var touchCount = Input.touchCount;
            if (touchCount == 1)
            {
                var touch = Input.GetTouch(0);
                if (touch.phase == TouchPhase.Began)
                {
                    touchBeginX = touch.position.x;
                    touchSpeedX = 0;
                }

                if (touch.phase == TouchPhase.Moved)
                {
                    var dx = touch.position.x - touchBeginX;
                    touchBeginX = touch.position.x;
                    // Exponential smoothing toward the instantaneous speed at a rate of 5 per
                    // second: with speed 0, dx 10 and deltaTime 0.02, the raw speed is 500 and the
                    // result is 0 + 500 * 0.1 = 50.
                    touchSpeedX += ((dx / Time.deltaTime) - touchSpeedX) * Time.deltaTime * 5f;
                    var scale = 1f / DeviceMultipliers.SizeMultiplier;
                    // The content moves with the finger, so a drag to the right lowers the scroll
                    // position; dividing by SizeMultiplier turns screen pixels into unscaled
                    // units.
                    Slider.MoveToHorizontalPosition(Slider.ScrollPositionXNotScaled - (int)(dx * scale));
                }

                if (touch.phase == TouchPhase.Ended)
                {
                    // Records where the snap animation starts; the snap itself runs on the
                    // following frames with no touches.
                    OnTouchEnded();
                }
            }

            if (touchCount == 0)
            {
                MagnetSlider();
            }

            #endregion
        }
    }

    public static void PurchaseSuccessful(string productIdentifier, string receipt, int quantity)
    {
        // Only helicopter products are handled, and the buy happens only if the model is not owned
        // yet and is still in the shown list, so a repeated notification does not buy twice.
        if (StoreKitManager.HelicopterIdentifiers.Contains(productIdentifier))
        {
            var productToUnlockHelicopter = StoreKitManager.StoreKitProducts.Find(p => p.ProductIdentifier == productIdentifier);
            if (productToUnlockHelicopter != null)
            {
                var buyingHelicopterModelType = GetHelicopterModelTypeByProductId(productToUnlockHelicopter);

                if (!ProfileHelicopterHelper.HasHelicopter(buyingHelicopterModelType) && helicopterItems.Contains(buyingHelicopterModelType))
                {
                    BuyHelicopter(buyingHelicopterModelType);
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Adds the model to the profile at Level1, flags it as bought in store with the default store
    /// skin, refreshes the displayed helicopter, rebuilds the list so the bought model drops out,
    /// then leaves the purchase state.
    /// </summary>
    private static void BuyHelicopter(HelicopterModelType buyingHelicopterModelType)
    {
        ProfileHelicopterHelper.BuyHelicopter(buyingHelicopterModelType, false, true, HelicopterUpgradeLevel.Level1);
        Profile.Pilot.Helicopter.IsBoughtInStore = true;
        Profile.Pilot.Helicopter.SelectedSkin = Skin.DefaultStore;
        GuiMenuCommon.Helicopter.InitializeHelicopter();
        LoadHelicopters();
        GuiMenuPurchase.Back();
    }

    /// <summary>
    /// Any unmapped product falls through to Md500, which is never in the shop list, so
    /// PurchaseSuccessful's Contains check stops such a purchase.
    /// </summary>
    private static HelicopterModelType GetHelicopterModelTypeByProductId(StoreKitProduct product)
    {
        switch ((Product)product.ProductId)
        {
            case Product.HelicopterX2:
                return HelicopterModelType.X2;
            case Product.HelicopterUh60:
                return HelicopterModelType.Uh60;
            case Product.HelicopterRah66:
                return HelicopterModelType.Rah66;
            case Product.HelicopterPah2:
                return HelicopterModelType.Pah2;
            case Product.HelicopterMi28:
                return HelicopterModelType.Mi28;
            case Product.HelicopterKa58:
                return HelicopterModelType.Ka58;
            case Product.HelicopterKa52:
                return HelicopterModelType.Ka52;
            case Product.HelicopterKa50:
                return HelicopterModelType.Ka50;
            case Product.HelicopterAt99:
                return HelicopterModelType.At99;
            case Product.HelicopterAh64:
                return HelicopterModelType.Ah64;
            case Product.HelicopterAh1W:
                return HelicopterModelType.Ah1W;
            case Product.HelicopterKa85:
                return HelicopterModelType.Ka85;
            default:
                return HelicopterModelType.Md500;
        }
    }

    #endregion

    #region Slider

    /// <summary>
    /// Moves the slider from the recorded start toward the target over TimeToMagnet seconds; it
    /// does nothing once time runs out or the start already equals the target.
    /// </summary>
    private static void MagnetSlider()
    {
        if (timeAfterSliderMagnetingStarted < TimeToMagnet && positionXStartedMagnet != GetPositionToMagnet())
        {
            timeAfterSliderMagnetingStarted += Time.deltaTime;
            var x =
                (int)Mathf.Lerp(positionXStartedMagnet, GetPositionToMagnet(), timeAfterSliderMagnetingStarted / TimeToMagnet);
            Slider.MoveToHorizontalPosition(x);
        }
    }

    /// <summary>
    /// Slow releases go to the nearest page, while fast ones go to the page in the direction of the
    /// fling. At scroll 1000 (1000 / 720 = 1.39), a speed under 400 gives 720, a positive speed
    /// gives floor 720, and a negative speed gives ceil 1440.
    /// </summary>
    private static int GetPositionToMagnet()
    {
        if (Mathf.Abs(touchSpeedX) < 400)
        {
            return Mathf.RoundToInt((float)Slider.ScrollPositionXNotScaled / ItemFullWidth) * ItemFullWidth;
        }
        if (touchSpeedX > 0)
        {
            return Mathf.FloorToInt((float)Slider.ScrollPositionXNotScaled / ItemFullWidth) * ItemFullWidth;
        }
        return Mathf.CeilToInt((float)Slider.ScrollPositionXNotScaled / ItemFullWidth) * ItemFullWidth;
    }

    /// <summary>
    /// Restarts the snap clock from the current position; the mouse path calls it every dragged
    /// frame so release snaps from the latest position.
    /// </summary>
    private static void OnTouchEnded()
    {
        timeAfterSliderMagnetingStarted = 0f;
        positionXStartedMagnet = Slider.ScrollPositionXNotScaled;
    }

    private static void UpdateMouseForScroll()
    {
        if (Input.GetMouseButton(0))
        {
            // The first pressed frame only records the pointer and clears speed, so no jump occurs
            // from a stale x.
            if (isBeginTouch)
            {
                var dx = Input.mousePosition.x - touchBeginX;
                touchBeginX = Input.mousePosition.x;
                touchSpeedX += ((dx / Time.deltaTime) - touchSpeedX) * Time.deltaTime * 5f;
                var scale = 1f / DeviceMultipliers.SizeMultiplier;
                Slider.MoveToHorizontalPosition(Slider.ScrollPositionXNotScaled - (int)(dx * scale));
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
            isBeginTouch = false;
        }
    }

    #endregion

    #region Internal

    private static void DrawBox()
    {
        GuiMenuCommon.Draw.DrawMainWindow(null);
    }

    /// <summary>
    /// Rounds up: 12 helicopters give 3 pages, 5 give 2, and an empty or null list gives 0.
    /// </summary>
    private static int GetPagesCount()
    {
        var pagesCount = 0;
        if (helicopterItems != null && helicopterItems.Count > 0)
        {
            pagesCount = Mathf.CeilToInt(helicopterItems.Count / (float)ItemsPerPage);
        }
        return pagesCount;
    }

    private static void DrawBlanks()
    {
        // Content width is the page stride times the page count, minus the 15-unit gap, so there
        // is no trailing gap after the last page.
        Slider.BeginSlider(
            Left + 5,
            Top + 56,
            ItemWidth,
            500,
            LeftNotScaleFrom,
            TopNotScaleFrom,
            0,
            0,
            ItemFullWidth * GetPagesCount() - 15,
            500,
            GuiMenuSliderType.Horizontal,
            ScaleType.ScalePosition,
            ScaleType.ScalePosition);
        for (var i = 0; i < ItemsPerPage; ++i)
        {
            for (var j = 0; j < GetPagesCount(); ++j)
            {
                // Culls pages outside the view: only pages whose left edge lies strictly within
                // one stride of the scroll are drawn. At 720, only page 1 draws. At 1000, pages 1
                // and 2 draw.
                if (Slider.ScrollPositionXNotScaled > ItemFullWidth * (j - 1) && Slider.ScrollPositionXNotScaled < ItemFullWidth * (j + 1))
                {
                    var itemIndex = GetAbsoluteIndex(j, i);
                    // The last page may be partly filled, so slots past the end of the list are
                    // skipped.
                    if (itemIndex < helicopterItems.Count)
                    {
                        DrawBlank(j, i, 0, 0);
                    }
                }
            }
        }
        Slider.EndSlider();
    }

    private static void DrawBlank(int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY)
    {
        // Places the item by page and row in slider content coordinates, left = page * 720 and top
        // = row * 111.
        var helicopterItem = helicopterItems[GetAbsoluteIndex(horizontalIndex, verticalIndex)];
        var left = horizontalIndex * ItemFullWidth;
        var top = verticalIndex * ItemFullHeight;
        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, ItemBoxHeight, notScaledFromX, notScaledFromY);
        GUI.DrawTexture(rect, texture);

        var heli = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterItem);

        var heliName = heli.FullName;
        DrawHeliName(left, top, heliName);
        DrawHeliImage(left, top, helicopterItem, !RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, helicopterItem));
        DrawHeliRank(left, top, RankHelper.GetTextureOfRank(RankHelper.GetMinRankForHelicopter(helicopterItem)));

        // The buy button is drawn only when a store product with the model's product id is loaded.
        var product = StoreKitManager.StoreKitProducts.Find(p => p.ProductId == (int)heli.Product);
        if (product != null)
        {
            DrawBuyButton(left, top, product.Price.ToString(), product.CurrencySymbol, helicopterItem, ProfileHelicopterHelper.HasHelicopter(helicopterItem), RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, helicopterItem));
        }
    }

    private static int GetAbsoluteIndex(int horizontalIndex, int verticalIndex)
    {
        // Fills each page top to bottom before the next page: page 2, row 1 gives 2 * 4 + 1 = 9.
        return horizontalIndex * ItemsPerPage + verticalIndex;
    }

    private static void DrawHeliName(int left, int top, string caption)
    {
        FontHelper.SetFontSize(FontSize.Pt36);
        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        style.alignment = TextAnchor.MiddleLeft;
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 190, top, ItemWidth, ItemFullHeight - 5, 0, 0);
        LabelHelper.GuiLabel(rect, caption, style);
    }

    private static void DrawHeliImage(int left, int top, HelicopterModelType helicopterItem, bool isLocked)
    {
        var modelTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHelicopterActionModel" + (int)helicopterItem];

        // Uses the HD texture variant on devices whose size multiplier is above 1.2.
        if (DeviceMultipliers.SizeMultiplier > 1.2f)
        {
            modelTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHelicopterActionModel" + (int)helicopterItem + "HD"];
        }

        var imageHeight = 87;
        // Fits the image to 87 high while keeping its aspect ratio: a 348x174 texture gives scale
        // 2, so it is drawn at 174x87.
        var scale = (float)modelTexture.height / imageHeight;

        var height = imageHeight;
        var width = (int)((float)modelTexture.width / scale);

        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2, top + 10, width, height, 0, 0);
        GUI.DrawTexture(rect, modelTexture);
    }

    private static void DrawHeliRank(int left, int top, Texture texture)
    {
        var height = texture.height;
        var width = texture.width;
        // Rank badges wider than 110 are shrunk to width 110 with the aspect ratio kept. A 220x100
        // badge becomes 110x50, centred on x = left + 493 and at top + (111 - 50) / 2 = top + 30.
        if (texture.width > 110)
        {
            float scale = (texture.width / ((float)110));
            height = (int)(height / scale);
            width = (int)(width / scale);
        }
        var xOffset = 493;
        var rank = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + xOffset - width / 2, top + (ItemFullHeight - height) / 2, width, height, 0, 0);
        GUI.DrawTexture(rank, texture);
    }

    private static void DrawBuyButton(
        int left, int top, string price, string currencySymbol, HelicopterModelType helicopterModelType, bool alreadyHaveHelicopter, bool canHave)
    {
        var buttonLeft = left + 559;
        var buttonTop = top + 2;

        // Owned helicopters get a half-opacity button with no click handler; ResetColor at the end
        // restores opacity for later drawing.
        if (alreadyHaveHelicopter)
        {
            ColorHelper.SetOpacity(0.5f);
        }
        var buyButton = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
        var width = 145;
        var height = 104;
        var buyRect =
            RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop, width, height, 0, 0);
        GUI.DrawTexture(buyRect, buyButton);
        if (!alreadyHaveHelicopter)
        {
            ButtonHelper.Button(buyRect, OnBuyHelicopterClick, new object[] { helicopterModelType });
        }
        FontHelper.SetFontSize(FontSize.Pt36);
        var buyPriceStyle = StyleHelper.LabelStyle;
        buyPriceStyle.normal.textColor = ColorHelper.OrangeColor;
        buyPriceStyle.alignment = TextAnchor.MiddleLeft;
        // Centres on the width of the price alone, without the currency symbol appended below.
        var currencyWidth = StyleHelper.GetStringWidth(price, buyPriceStyle);
        buyRect = RectHelper.CreateScaledRect(
        ScaleType.ScalePosition,
        buttonLeft + (width - currencyWidth) / 2, buttonTop + 7, width, 50, 0, 0);
        // iOS shows the store's currency symbol; other platforms always show "$".
        LabelHelper.GuiLabel(buyRect, price + (Version.IsIOs ? currencySymbol : "$"), buyPriceStyle);

        FontHelper.SetFontSize(FontSize.Pt30);
        buyPriceStyle.normal.textColor = Color.white;
        buyPriceStyle.alignment = TextAnchor.MiddleCenter;
        buyRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop + 60, width + 10, 50, 0, 0);
        var buyPrice = LocalizationManager.ToLocalizedString(LocalizationKey.Buy);
        LabelHelper.GuiLabel(buyRect, buyPrice.ToUpper(), buyPriceStyle);
        ColorHelper.ResetColor();
    }

    private static void OnBuyHelicopterClick(object[] objects)
    {
        var helicopterModelType = (HelicopterModelType)objects[0];
        var heli = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        var productToUnlock = StoreKitManager.StoreKitProducts.Find(p => p.ProductId == (int)heli.Product);
        // Purchase returning true only marks the purchase as started; the helicopter is granted
        // later in PurchaseSuccessful.
        if (productToUnlock.Purchase())
        {
            GuiMenuPurchase.IsPurchaseButtonPressed = true;
        }
    }

    private static void DrawPagings()
    {
        for (var i = 0; i < GetPagesCount(); i++)
        {
            DrawPaging(i);
        }
    }

    private static int GetCurrentPageIndex()
    {
        // Uses the snap target rather than the raw scroll, so the indicator shows the page the
        // slider is settling on.
        return GetPositionToMagnet() / ItemFullWidth;
    }

    private static void DrawPaging(int index)
    {
        GuiMenuHelper.DrawPagingItem(ChangePageTo, index, GetPagesCount(), GetCurrentPageIndex(), LeftNotScaleFrom, TopNotScaleFrom);
    }

    private static void ChangePageTo(object[] objects)
    {
        var index = (int)objects[0];
        var diff = GetCurrentPageIndex() - index;
        // Jumps to 0.45 of a page short of the target on the side it came from, so rounding snaps
        // onto the target. From page 0 to 2, diff is -2 and x = 720 * 1.55 = 1116, which rounds to
        // 1440.
        Slider.MoveToHorizontalPosition((int)(ItemFullWidth * (index + (diff < 0 ? -0.45f : (diff > 0 ? 0.45f : 0f)))));
        touchSpeedX = 0;
        // Blocks drag input until the snap finishes, unless the same page was chosen.
        isUpdate = diff == 0;
        positionXStartedMagnet = Slider.ScrollPositionXNotScaled;
        timeAfterSliderMagnetingStarted = 0;
    }

    private static void UpdateSlider()
    {
        MagnetSlider();
        // Once the start is within 1 unit of the target, making them equal stops MagnetSlider from
        // running.
        if (Mathf.Abs(positionXStartedMagnet - GetPositionToMagnet()) < 1)
        {
            positionXStartedMagnet = GetPositionToMagnet();
        }

        // After a full snap, input is allowed again and the fling speed is cleared, so later
        // targets use plain rounding.
        if (timeAfterSliderMagnetingStarted >= TimeToMagnet)
        {
            isUpdate = true;
            touchSpeedX = 0;
        }
    }

    #endregion

    private static void LoadHelicopters()
    {
        // Rebuilt from the profile each time, so owned helicopters disappear after a purchase.
        helicopterItems = new System.Collections.Generic.List<HelicopterModelType>(GetHelicoptersAvailableForSuperMarket());
    }

    private static System.Collections.Generic.List<HelicopterModelType> GetHelicoptersAvailableForSuperMarket()
    {
        System.Collections.Generic.List<HelicopterModelType> allAvailableHelicopterModelTypes = new System.Collections.Generic.List<HelicopterModelType>();
        // Fixed shop order; filtering owned models keeps this relative order in the list.
        var availableHelicopterModelTypes = new[]
        {
            HelicopterModelType.Ah1W,
            HelicopterModelType.Pah2,
            HelicopterModelType.Ka50,
            HelicopterModelType.Ka52,
            HelicopterModelType.Ah64,
            HelicopterModelType.Mi28,
            HelicopterModelType.Uh60,
            HelicopterModelType.Rah66,
            HelicopterModelType.Ka58,
            HelicopterModelType.X2,
            HelicopterModelType.At99,
            HelicopterModelType.Ka85,
        };

        foreach (HelicopterModelType type in availableHelicopterModelTypes)
        {
            if (!ProfileHelicopterHelper.HasHelicopter(type))
            {
                allAvailableHelicopterModelTypes.Add(type);
            }
        }

        return allAvailableHelicopterModelTypes;
    }

    /// <summary>
    /// List of helicopters to be shown
    /// </summary>
    private static System.Collections.Generic.List<HelicopterModelType> helicopterItems = null;

    /// <summary>
    /// False while a page change from ChangePageTo is animating; Update then skips drag input.
    /// </summary>
    private static bool isUpdate = true;

}
