/*
 * Sells in-game currency packs, helicopters, a pilot rename and an unlock-all-content item on iOS,
 * several Android stores, two web flavours and Metro, and applies the results to the player
 * profile. On Start it builds comma-joined identifier lists per category for the current platform.
 * Update then periodically loads prices from the profile string, either merging them into
 * store-reported products (iOS) or replacing the product list (other platforms). Store plugins and
 * web callbacks report outcomes by raising the static PurchaseSuccessful, PurchaseFailed and
 * PurchaseCancelled events; the class subscribes its own handlers to these, so a success runs
 * DoPurchases, which credits gold or silver and saves the profile. A later server check of a
 * receipt can reverse a credit through DoDecreasePurchases, and the identifier strings,
 * StoreKitProducts and the cached payment flag are static state shared by all of these paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Assets.Plugins.Analytics;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.Utils.Purchases;
using Assets.Scripts.Utils.Services;
using Assets.Scripts.Utils.StoreKit;
using Irrelevant.Assets.Scripts.Utils;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using UnityEngine;

/// <summary>
/// Manages in app purchases with a StoreKit plugin.
/// </summary>
public class StoreKitManager: UnityBehaviour, IStoreKitCallbacks
{
	#region constans
	/// <summary>
	/// Separates the fields inside one server price row and the entries inside the comma-joined
	/// identifier lists; the TrimEnd and Split calls below rely on it being the same character as
	/// the literal commas written by string.Format.
	/// </summary>
	private const char PriceDataDelimiter = ',';
	/// <summary>
	/// Separates whole product rows in the price string read from the profile, e.g.
	/// "301,1000,1,5,20|302,500,0,3,10" holds two rows.
	/// </summary>
	private const char PricesDelimiter = '|';
	/// <summary>
	/// Upper bound of the pack loop in GetIdentifiers, which starts at 2, so each currency gets six
	/// identifiers numbered 2 to 7, with no comma after number 7.
	/// </summary>
	private const int PurchasesCount = 7;
	
	/// <summary>
	/// Comma-joined gold pack identifiers, set in Start by GetIdentifiers and rebuilt from the
	/// server rows by ParseAndSetStoreKitProducts; gold membership is tested with string.Contains
	/// on this text.
	/// </summary>
	private static string buyGoldIdentifiers;

	private static string buySilverIdentifiers;

	/// <summary>
	/// Default value only: InitializProductsIdentifiers replaces it in Start, and the Android and
	/// iOS identifier lookups overwrite it again whenever they are asked for UnlockAllContent.
	/// </summary>
	private static string unlockContentIdentifier = "com.lorrobexdefault.unlockcontent";

	/// <summary>
	/// Comma-joined helicopter identifiers; it starts null and is built by appending, with a comma
	/// before every entry but the first.
	/// </summary>
	private static string helicopterIdentifiers;

	/// <summary>
	/// Cache for CanMakePayments, where null means not yet decided; CleareCanMakePayments returns
	/// it to null.
	/// </summary>
	private static bool? canMakePayments = null;

	
	/// <summary>
	/// Gold list, a comma, then silver list; DoPurchases and DoDecreasePurchases test it to decide
	/// whether an identifier is a currency pack.
	/// </summary>
	private static string getMoneyProductIdentifiers;
	#endregion

    #region ContentUnlock
    /// <summary>
    /// Set by productsReceived when the store returns the unlock-content identifier; read by the
    /// price string property and UnlockContentProfile.
    /// </summary>
    private static StoreKitProduct unlockContentProduct = null;

    /// <summary>
    /// Set to true by LoadProducts once iOS store products have been merged with the bonus data
    /// from the server rows.
    /// </summary>
    public static bool isSyncWithServersProducts = false;
    #endregion
    /// <summary>
    /// Constructed with 30 and ticked with Time.deltaTime, which Unity gives in seconds, so Update
    /// retries product loading at most once per 30 seconds of online frame time.
    /// </summary>
    private readonly ActionTimer loadProductsTimer = new ActionTimer(30f);
	
	/// <summary>
	/// Shared product catalogue used for price lookup, classification and crediting;
	/// productsReceived and ParseAndSetStoreKitProducts replace its contents, while
	/// LoadTemplateProducts appends to it.
	/// </summary>
	public static List<StoreKitProduct> StoreKitProducts = new List<StoreKitProduct>();

	#region Delegates
	/// <summary>
	/// Handlers receive the shared StoreKitProducts instance itself, so later changes to the
	/// catalogue are visible through the reference they were given.
	/// </summary>
	public delegate void ProductListReceivedEventHandler(List<StoreKitProduct> productList);

	public delegate void ValidateReceiptSuccessfulEventHandler();

	public delegate void ProductPurchasedEventHandler(string productIdentifier, string receipt, int quantity);

	public delegate void StoreKitEmptyEventHandler();

	public delegate void StoreKitErrorEventHandler(string error);

	public delegate void StoreKitStringEventHandler(string response);

	public static event ProductListReceivedEventHandler ProductListReceived;

	public static event StoreKitErrorEventHandler ProductListRequestFailed;

	public static event StoreKitErrorEventHandler PurchaseCancelled;

	public static event StoreKitErrorEventHandler PurchaseFailed;

	/// <summary>
	/// Raised by every store path on success; the handler added in ListenToEvents turns each raise
	/// into a DoPurchases call.
	/// </summary>
	public static event ProductPurchasedEventHandler PurchaseSuccessful;

	public static event StoreKitErrorEventHandler ReceiptValidationFailed;

	public static event StoreKitStringEventHandler ReceiptValidationRawResponseReceived;

	public static event ValidateReceiptSuccessfulEventHandler ReceiptValidationSuccessful;

	public static event StoreKitErrorEventHandler RestoreTransactionsFailed;

	public static event StoreKitEmptyEventHandler RestoreTransactionsFinished;
	#endregion
	#region Properties
	/// <summary>
	/// Decides once whether store payments are possible and caches the answer in canMakePayments.
	/// </summary>
	public static bool CanMakePayments
	{
		get
		{
			// Once a value is cached, every later read skips straight to the cast at the end.
			if (canMakePayments == null)
			{
				if (Version.IsAndroid == false)
				{
					canMakePayments = StoreKitBinding.CanMakePayments();
				}
				else
				{
					// Amazon Fire and Samsung devices are treated as able to pay without asking
					// the store.
					if (Version.Device == UnityUtils.Device.Amazon_Fire)
					{
						canMakePayments = true;
					}
					else if (Version.Device == UnityUtils.Device.Samsung)
					{
						canMakePayments = true;
					}
					else
					{
						// On other Android devices the answer depends on
						// ValidationManager.IsValidApk; AndroidBillingSupportedEvent later stores
						// the combined validity and billing result in the cache.
						if (ValidationManager.IsValidApk)
						{
							StoreKitBinding.CanMakePayments();
						}
						else
						{
							// Caching false here means the pirated-version notice is added only on
							// the first read after a reset.
							canMakePayments = false;
							AlertHelper.AddNotification(
								LocalizationManager.ToLocalizedString(LocalizationKey.YouAreUsingPiratedVersion), false,
								0.0f, true);
						}
						// A read that reaches this branch returns false; once canMakePayments has
						// been set, later reads return the cached value instead.
						return false;
					}
				}
			}
			return (bool)canMakePayments;
		}
	}

	/// <summary>
	/// Returns false as written, which makes UnlockContentPurchasePriceString empty and
	/// UnlockContentProfile do nothing.
	/// </summary>
	public static bool IsUnlockContentPurchaseAvailable
	{
		get
		{
			return false;
        }
	}

	public static string UnlockContentPurchasePriceString
	{
		get
		{
			if (IsUnlockContentPurchaseAvailable)
			{
				// Price followed by the currency symbol, e.g. 4.99 and "$" give "4.99 $".
				return unlockContentProduct.Price + " " + unlockContentProduct.CurrencySymbol;
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Builds a product with only ProductId and ProductIdentifier on the first read and reuses it
	/// afterwards; on an Undefined platform the identifier is empty.
	/// </summary>
	public static StoreKitProduct NewPilotNameProduct
	{
		get
		{
			if (newPilotNameProduct == null)
			{
				newPilotNameProduct = new StoreKitProduct();
				var platformType = GetPlatformType();
				// ProductId holds the integer value of the Product enum member, the same key the
				// per-platform identifier tables switch on.
				newPilotNameProduct.ProductId = Convert.ToInt32(Product.NewPilotName);
				newPilotNameProduct.ProductIdentifier = GetIdentifiersByProductId(newPilotNameProduct.ProductId,
					platformType);
			}
			return newPilotNameProduct;
		}
	}

	public static string MoneyProductIdentifiers
	{
		get { return getMoneyProductIdentifiers; }
	}

	public static string HelicopterIdentifiers
	{
		get { return helicopterIdentifiers; }
	}

	/// <summary>
	/// Every sellable identifier in one comma-joined string, in the order money packs, helicopters,
	/// then the pilot-name product; the web order handlers test replies against it with Contains.
	/// </summary>
	public static string ProductIdentifiers
	{
		get { return string.Format("{0},{1},{2}", getMoneyProductIdentifiers, helicopterIdentifiers, NewPilotNameProduct.ProductIdentifier); }
	}
	#endregion

	/// <summary>
	/// Forces the next CanMakePayments read to decide again, which on an invalid Android build also
	/// re-adds the pirated-version notice.
	/// </summary>
	public static void CleareCanMakePayments()
	{
		canMakePayments = null;
	}

	public static void CheckPurchasesForIOs(string productIdentifier, string receipt)
	{
		// Swaps the argument order for DoCheckPurchases, which takes the receipt first.
		DoCheckPurchases(receipt, productIdentifier);
	}

	public static void DoCheckPurchases(string receipt, string productIdentifier)
	{
		// Asks the server to verify the receipt; the reply goes to onEndValidationPurchaseHandler,
		// which may reverse an earlier credit.
		NetworkManager.CheckPurchases(receipt, onEndValidationPurchaseHandler, true, string.Empty, productIdentifier);
	}

	/// <summary>
	/// Do purchases.
	/// </summary>
	/// <param name='productIdentifier'>
	/// Product identifier.
	/// </param>
	public static void DoPurchases(string productIdentifier)
	{
		// Analytics label built from the pilot rank, e.g. rank 3 gives "lvl3".
		string rank = string.Concat("lvl", (int)Profile.Pilot.Rank);
		// An unknown identifier yields a new empty StoreKitProduct rather than null, so the steps
		// below still run with its default price and amount.
		StoreKitProduct purchasedProduct = GetPurchasedProduct(productIdentifier);
		// The price is rounded for analytics only, e.g. 4.99 becomes 5.
		int price = Mathf.RoundToInt(purchasedProduct.Price);
		// Currency packs are recognised by substring match on the money list; gold is tested
		// before silver, so an identifier that matches both lists is credited as gold.
		if (getMoneyProductIdentifiers.Contains(productIdentifier))
		{
			if (buyGoldIdentifiers.Contains(productIdentifier))
			{
				Analytics.LogEvent("Billing", "billing_finish_gold", rank, price);
				// Credits MoneyWithBonus from the catalogue entry, so the bonus loaded from the
				// server rows decides the amount granted.
				Profile.Pilot.Gold += purchasedProduct.MoneyWithBonus;
			}
			else if (buySilverIdentifiers.Contains(productIdentifier))
			{
				Analytics.LogEvent("Billing", "billing_finish_silver", rank, price);
				Profile.Pilot.Money += purchasedProduct.MoneyWithBonus;
			}
		}
		else //buy content
		{
			// Helicopter and pilot-name purchases reach this branch but are not credited here;
			// only the unlock-content identifier triggers an action.
			if (productIdentifier == unlockContentIdentifier)
			{
				Analytics.LogEvent("Billing", "billing_finish_unlockContent", rank, price);
				GuiMenuProfile.OnUnlockContentPaid(null);
			}
		}
		// Persists the updated profile right away, through both the PlayerPrefs sync and
		// PlayerProfileHelper, before completion is logged.
		Profile.SynchronizeWithPlayerPrefsImmediately();
        PlayerProfileHelper.StoreProfile(false);
		Analytics.LogEvent("Billing", "billing_action_finished", productIdentifier, price);
	}

	/// <summary>
	/// Gets the purchased product MOney.
	/// </summary>
	/// <returns>
	/// The purchased product MOney.
	/// </returns>
	/// <param name='productIdentifier'>
	/// Product identifier.
	/// </param>
	public static int GetPurchasedProductMoney(string productIdentifier)
	{
		// Stays 0 when no catalogue entry matches, in which case DoDecreasePurchases subtracts
		// nothing.
		var monyToReturn = 0;
		// The loop does not stop at a match, so with duplicate identifiers the amount of the last
		// matching entry is returned.
		foreach (var storeKitProduct in StoreKitProducts)
		{
			if (storeKitProduct.ProductIdentifier.Equals(productIdentifier))
			{
				Debug.Log(storeKitProduct.MoneyWithBonus);
				Debug.Log(storeKitProduct.BonusValue + "%");
				monyToReturn = storeKitProduct.MoneyWithBonus;
			}
		}
		return monyToReturn;
	}

	/// <summary>
	/// Gets the purchased product.
	/// </summary>
	/// <returns>
	/// The purchased product.
	/// </returns>
	/// <param name='productIdentifier'>
	/// Product identifier.
	/// </param>
	public static StoreKitProduct GetPurchasedProduct(string productIdentifier)
	{
		// Starts as an empty product so callers get a non-null value for unknown identifiers.
		var productToReturn = new StoreKitProduct();
		// As in the money lookup, the last matching entry wins; with LoadTemplateProducts a gold
		// and a silver entry share each identifier, so the silver one is returned.
		foreach (var storeKitProduct in StoreKitProducts)
		{
			if (storeKitProduct.ProductIdentifier.Equals(productIdentifier))
			{
				productToReturn = storeKitProduct;
			}
		}
		return productToReturn;
	}

	public static void UnlockContentProfile()
	{
		if (IsUnlockContentPurchaseAvailable)
		{
			// Starts the unlock-content purchase only when the availability check passes.
			unlockContentProduct.Purchase();
		}
	}

	public static void onEndValidationPurchaseHandler(WwwRequest sender, string result)
	{
		// This default result stays in place if parsing throws; the catch then only logs.
		VerificationPurchaseResult verificationPurchaseResult = new VerificationPurchaseResult();
		try
		{
			verificationPurchaseResult = NetworkManager.CheckValidationPurchaseResponse(result);
			// Status 2 reverses the earlier credit for ProductId and tells the player the purchase
			// was invalid; other statuses leave the profile unchanged.
			if (verificationPurchaseResult.Status == 2)
			{
				DoDecreasePurchases(verificationPurchaseResult.ProductId);
				AlertHelper.AddNotification(
					LocalizationManager.ToLocalizedString(LocalizationKey.InvalidPurchase), false,
					0.0f, true);
			}
		}
		catch
		{
			Debug.Log("Verification Server Error");
		}
		finally
		{
			// Sits in finally, so the deferred purchase check starts whether verification
			// succeeded, rejected or threw.
			NetworkManager.CheckAdjournedPurchases();
		}
	}

	public void MemoryWarning(string error)
	{
		// Frees memory and saves the profile when a low-memory report arrives; the error text is
		// not used.
		Debug.Log("MemoryWarning");
		CommonGameObject.Instance.FreeMemory();
		Profile.SynchronizeWithPlayerPrefsImmediately();
	}

	/// <summary>
	/// This is an event handler called when the purchase happens
	/// </summary>
public void OrderCallbackVK(string result)
{
    long credits = 0;
    // A numeric result is taken as a completed order and forwarded unchanged to the server
    // callback; the reply lands in OnEndRequestOrderDataHandlerVK.
    if (long.TryParse(result, out credits))
    {
        WebRequestManager.AddWebRequest("http://photon.example/VKCreditsCallback.aspx", result, 60,
            OnEndRequestOrderDataHandlerVK);
    }
    else if (result.Equals("canceled"))
    {
        // The literal "canceled" maps to a cancellation with an empty message; any other
        // non-numeric text is reported as a failure carrying that text.
        productPurchaseCancelled(string.Empty);
    }
    else
    {
        productPurchaseFailed(result);
    }
}

public void OrderCallback(string result)
{
	}

	public void productPurchaseCancelled(string error)
{
    // The handler subscribed in ListenToEvents logs the cancellation and fails a pending
    // unlock-content purchase.
    if (PurchaseCancelled != null)
    {
        PurchaseCancelled(error);
    }
}

public void productPurchaseFailed(string error)
{
    if (PurchaseFailed != null)
    {
        PurchaseFailed(error);
    }
}

	/// <summary>
	/// This is an event handler called when the purchase happens
	/// </summary>
	public void productPurchased(string returnValue)
	{
		// Expects "identifier|||receipt|||quantity"; RemoveEmptyEntries drops empty segments, so
		// an empty receipt leaves only two parts and is reported as a parse failure.
		string[] parts = returnValue.Split(new string[] { "|||" },
		                                   StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length != 3)
		{
			if (PurchaseFailed != null)
			{
				PurchaseFailed("Could not parse receipt information: " + returnValue);
			}
		}
		else
		{
			string productIdentifier = parts[0];
			string receipt = parts[1];
			// int.Parse throws on a non-numeric quantity, and the exception is not caught in this
			// method.
			int quantity = int.Parse(parts[2]);
			// On a jailbroken device the purchase is accepted only if the pause flag is set; in
			// this class only OnApplicationPause touches that flag, and it sets it to true.
			if (StoreKitBinding.IsDeviceJailbroken() && !StoreKitProduct.IsApplicationPausedAfterProductPurchasing)
			{
				if (PurchaseFailed != null)
				{
					PurchaseFailed("IAP Cracker detected!");
				}
			}
			else
			{
				if (PurchaseSuccessful != null)
				{
					PurchaseSuccessful(productIdentifier, receipt, quantity);
				}
			}
		}
	}

	/// <summary>
	/// Fires when the product list is received from the App Store
	/// </summary>
	public void productsReceived(string productString)
	{
		// Entries are separated by "||||", and each one is decoded by
		// StoreKitProduct.ProductFromString.
		string[] productsArray = productString.Split(new string[] { "||||" },
		                                              StringSplitOptions.RemoveEmptyEntries);
		// The list is cleared and refilled inside a lock on itself, which replaces any entries
		// built from server rows.
		lock (StoreKitProducts)
		{
			StoreKitProducts.Clear();
			foreach (string productData in productsArray)
			{
				var product = StoreKitProduct.ProductFromString(productData);
				
				// Type is assigned by substring match against the identifier lists in the order
				// gold, silver, helicopter, unlock content; an identifier matching none keeps
				// whatever Type it came with.
				if (buyGoldIdentifiers.Contains(product.ProductIdentifier))
				{
					product.Type = PurchaseType.Gold;
				}
				else if (buySilverIdentifiers.Contains(product.ProductIdentifier))
				{
					product.Type = PurchaseType.Silver;
				}
				else if (helicopterIdentifiers.Contains(product.ProductIdentifier))
				{
					product.Type = PurchaseType.Helicopter;
				}
				else if (product.ProductIdentifier == unlockContentIdentifier)
				{
					product.Type = PurchaseType.Other;
					// Stored so the unlock-content price string and purchase can reach this entry.
					unlockContentProduct = product;
				}

                StoreKitProducts.Add(product);
			}
		}
		// Raised after the lock is released, with the shared list passed as the argument.
		if (ProductListReceived != null)
		{
			ProductListReceived(StoreKitProducts);
		}
	}

	/// <summary>
	/// Fires when the product list request fails
	/// </summary>
	public void productsRequestDidFail(string error)
	{
		if (ProductListRequestFailed != null)
		{
			ProductListRequestFailed(error);
		}
	}

	/// <summary>
	/// This is an event handler that fires if the restore transactions call fails
	/// </summary>
	public void restoreCompletedTransactionsFailed(string error)
	{
		if (RestoreTransactionsFailed != null)
		{
			RestoreTransactionsFailed(error);
		}
	}

	/// <summary>
	/// This is an event handler that fires when all pending transactions have been restored
	/// </summary>
	public void restoreCompletedTransactionsFinished(string empty)
	{
		if (RestoreTransactionsFinished != null)
		{
			RestoreTransactionsFinished();
		}
	}

	public void validateReceiptFailed(string error)
	{
		if (ReceiptValidationFailed != null)
		{
			ReceiptValidationFailed(error);
		}
	}

	public void validateReceiptFinished(string statusCode)
	{
		// The store reports success as the status text "0"; any other text, including empty, is
		// forwarded as the failure reason.
		if (statusCode == 0.ToString())
		{
			if (ReceiptValidationSuccessful != null)
			{
				ReceiptValidationSuccessful();
			}
		}
		else if (ReceiptValidationFailed != null)
		{
			ReceiptValidationFailed(statusCode);
		}
	}

	public void validateReceiptRawResponse(string response)
	{
		if (ReceiptValidationRawResponseReceived != null)
		{
			ReceiptValidationRawResponseReceived(response);
		}
	}

	protected override void Awake()
	{
		// Gives the object its class name, a fixed and predictable name.
		gameObject.name = GetType().ToString();
		if (Version.IsMobileOs)
		{

			// On mobile the manager survives scene loads, so its purchase callbacks stay
			// reachable.
			DontDestroyOnLoad(this);
		}
		else
		{

			// Elsewhere the object is deactivated, so Unity does not run Start or Update and no
			// identifiers or products get initialised by them.
			gameObject.active = false;

		}
	}

	protected void OnApplicationPause()
	{
		// Records that the app has been paused; productPurchased relies on this flag when the
		// device is jailbroken.
		StoreKitProduct.IsApplicationPausedAfterProductPurchasing = true;
	}

	protected void OnApplicationQuit()
	{
		// Unsubscribes everything ListenToEvents added, since the events are static and outlive
		// this object.
		RemoveEventHandlers();
	}

	protected override void Start()
	{
		// Identifier lists must exist before any purchase callback or LoadProducts tests
		// membership against them, so they are built before the handlers are subscribed.
		InitializeIdentifiers();
		ListenToEvents();
	}

	protected override void Update()
	{
		// Tick is skipped while offline because of the short-circuiting &&, so offline time does
		// not count toward the 30-second period.
		if (NetworkManager.IsInternetAvailable && loadProductsTimer.Tick(Time.deltaTime))
		{
			// Products are reloaded only while the catalogue is empty; a filled list stops further
			// loads.
			if (StoreKitProducts.Count == 0)
			{
				LoadProducts();
			}
			// The timer restarts after each elapsed period whether or not a load was attempted.
			loadProductsTimer.ResetTimer();
		}
	}

	private static void AndroidBillingSupportedEvent(bool isSupported)
	{
		// Payments are allowed only when the build passes APK validation and the store says
		// billing is supported; this replaces whatever value CanMakePayments had cached.
		canMakePayments = ValidationManager.IsValidApk && isSupported;
		Debug.Log("billingSupportedEvent: " + isSupported);
	}

	private static void AndroidPurchaseCancelledEvent(string productId)
	{
		if (PurchaseCancelled != null)
		{
			PurchaseCancelled("Android purchase cancelled: " + productId);
		}
	}

	private static void AndroidPurchaseFailedEvent(string productId)
	{
		if (PurchaseFailed != null)
		{
			PurchaseFailed("Android purchase failed: " + productId);
		}
	}

	private static void AndroidPurchaseSignatureVerifiedEvent(string signedData, string signature)
	{
		// The signature event is only logged; nothing is credited or verified here.
		Debug.Log("purchaseSignatureVerifiedEvent. signedData: " + signedData + ", signature: " + signature);
	}

	private static void AndroidPurchaseSucceededEvent(string productId)
	{
		if (PurchaseSuccessful != null)
		{
			// This path supplies no receipt and a quantity of 1.
			PurchaseSuccessful(productId, string.Empty, 1);
		}
	}

	private static void AndroinSamsungPurchaseFailed()
	{
		Debug.Log("AndroinSamsungPurchaseFailed");
		if (PurchaseFailed != null)
		{
			PurchaseFailed("Samsung purchase failed");
		}
	}

	private static void AndroinSamsungPurchaseSuccessful(string id)
	{
		Debug.Log("AndroinSamsungPurchaseSuccessful:" + id);
		if (PurchaseSuccessful != null)
		{
			// The Samsung store id is passed straight through as the product identifier.
			PurchaseSuccessful(id, string.Empty, 1);
		}
	}

	public static void DoDecreasePurchases(string productIdentifier)
	{
		// Mirrors DoPurchases with the same gold-before-silver substring tests, but subtracts
		// MoneyWithBonus instead of adding it.
		if (getMoneyProductIdentifiers.Contains(productIdentifier))
		{
			var moneyToDecrease = GetPurchasedProductMoney(productIdentifier);
			// Puts the amount into the event name, e.g. 1200 gives "Decrease1200".
			StoreKitBinding.LogEvent(string.Format("Decrease{0}", moneyToDecrease));
			StoreKitBinding.LogEvent(string.Format("DecreaseAnyMoney"));
			if (buyGoldIdentifiers.Contains(productIdentifier))
			{
				StoreKitBinding.LogEvent(string.Format("DecreaseGold"));
				Profile.Pilot.Gold -= moneyToDecrease;
			}
			else if (buySilverIdentifiers.Contains(productIdentifier))
			{
				StoreKitBinding.LogEvent(string.Format("DecreaseSilver"));
				Profile.Pilot.Money -= moneyToDecrease;
			}
		}
		else
		{
			if (productIdentifier == unlockContentIdentifier)
			{
				StoreKitBinding.LogEvent(string.Format("OnUnlockContentFailed"));
				// The unlock failure screen is shown only while an unlock purchase is in progress.
				if (GuiMenuMain.IsBuyingUnlock)
				{
					GuiMenuProfile.OnUnlockContentFailed(null);
				}
			}
		}
		// Persists the reversed balances the same way DoPurchases persists credits.
		Profile.SynchronizeWithPlayerPrefsImmediately();
		PlayerProfileHelper.StoreProfile(false);
	}

	/// <summary>
	/// Gets the identifiers.
	/// </summary>
	/// <returns>
	/// The identifiers.
	/// </returns>
	/// <param name='purchaseType'>
	/// 0 -gold
	/// 1 - silver
	/// </param>
	private static string GetIdentifiers(PurchaseType purchaseType)
	{
		var identifiers = new StringBuilder();
		// Builds six identifiers numbered 2 to 7; outside the web, gold puts its word before the
		// number and silver after it, e.g. number 2 gives the bundle prefix plus "gold2buy," or
		// "2silverbuy,", with no comma after number 7.
		for (int i = 2; i <= PurchasesCount; i++)
		{
			string purchase;
			// Web builds use either a bare name for the VK flavour or an opengraph page URL for
			// the other web flavour.
			if (Version.IsWeb)
			{
				if (Version.IsWebVK)
				{
					purchase = string.Format("{0}{1}buy", purchaseType.ToString().ToLower(), i);
				}
				else
				{
					purchase = string.Format("http://server.example/Game/opengraph/{0}{1}.html{2}",
						purchaseType.ToString().ToLower(), i, i != PurchasesCount ? PriceDataDelimiter.ToString() : string.Empty);
				}
			}
			else
			{

				// The bundle prefix comes from Options.GameVersionTypeByBundle in lower case, the
				// same prefix GetIdentifiersForIOs uses, so both produce identical pack
				// identifiers.
				purchase = string.Format("com.lorrobex{0}.{1}{2}{3}buy{4}", Options.GameVersionTypeByBundle.ToString().ToLower(),
					purchaseType == PurchaseType.Gold ? purchaseType.ToString().ToLower() : string.Empty, i, purchaseType == PurchaseType.Silver ? purchaseType.ToString().ToLower() : string.Empty, i != PurchasesCount ? PriceDataDelimiter.ToString() : string.Empty);
			}

			identifiers.Append(purchase);
		}
		return identifiers.ToString();
	}

	private static string GetIdentifiersByProductId(int productId, PlatformType platformType)
	{
		// Undefined platform, or a product missing from a platform table, leaves this empty string
		// as the result.
		var identifier = string.Empty;
		switch (platformType)
		{
			case PlatformType.Android:
				identifier = GetIdentifiersForAndroid(productId);
				break;
			case PlatformType.SumsungAndroid:
				identifier = GetIdentifiersForSamsungAndroid(productId);
				break;
			case PlatformType.Web:
				// Web splits again on Version.IsWebVK, the same test GetIdentifiers uses.
				identifier = Version.IsWebVK ? GetIdentifiersForWebVK(productId) : GetIdentifiersForWeb(productId);
				break;
			case PlatformType.KindleAndroid:
				identifier = GetIdentifiersForKindleAndroid(productId);
				break;
			case PlatformType.IOs:
				identifier = GetIdentifiersForIOs(productId);
				break;
            case PlatformType.Metro:
                identifier = GetIdentifiersForMetro(productId);
                break;
		}
		return identifier;
	}

    public static void purchaseMetroStatus(bool success,string message)
    {
        Debug.Log("metro purchase="+ success);
        Debug.Log(message);
        if(success)
        {
            

            // On success the message itself is used as the product identifier passed to
            // PurchaseSuccessful; on failure it becomes the cancellation reason.
            PurchaseSuccessful(message, string.Empty, 1);
        }
        else
        {
            PurchaseCancelled(message);
        }
    }

    private static string GetIdentifiersForMetro(int productId)
    {
        // Bare names identical to the VK web table; UnlockAllContent and any unlisted value give
        // an empty string.
        string identifier = string.Empty;
        var product = (Product)productId;
        switch (product)
        {
            case Product.OneGoldPosition:
                identifier = "gold1buy";                                     
                break;
            case Product.TwoGoldPosition:
                identifier = "gold2buy";                                                           
                break;
            case Product.ThreeGoldPosition:
                identifier = "gold3buy";
                break;
            case Product.FourGoldPosition:
                identifier = "gold4buy";
                break;
            case Product.FiveGoldPosition:
                identifier = "gold5buy";
                break;
            case Product.SixGoldPosition:
                identifier = "gold6buy";
                break;
            case Product.OneSilverPosition:
                identifier = "silver1buy";
                break;
            case Product.TwoSilverPosition:
                identifier = "silver2buy";
                break;
            case Product.ThreeSilverPosition:
                identifier = "silver3buy";
                break;
            case Product.FourSilverPosition:
                identifier = "silver4buy";
                break;
            case Product.FiveSilverPosition:
                identifier = "silver5buy";
                break;
            case Product.SixSilverPosition:
                identifier = "silver6buy";
                break;
            case Product.NewPilotName:
                identifier = "newpilotname";
                break;
            case Product.HelicopterKa85:
                identifier = "ka85";
                break;
            case Product.HelicopterAt99:
                identifier = "at99";
                break;
            case Product.HelicopterX2:
                identifier = "x2";
                break;
            case Product.HelicopterKa58:
                identifier = "ka58";
                break;
            case Product.HelicopterRah66:
                identifier = "rah66";
                break;
            case Product.HelicopterUh60:
                identifier = "uh60";
                break;
            case Product.HelicopterMi28:
                identifier = "mi28";
                break;
            case Product.HelicopterAh64:
                identifier = "ah64";
                break;
            case Product.HelicopterKa52:
                identifier = "ka52";
                break;
            case Product.HelicopterKa50:
                identifier = "ka50";
                break;
            case Product.HelicopterPah2:
                identifier = "pah2";
                break;
            case Product.HelicopterAh1W:
                identifier = "ah1w";
                break;
        }
        return identifier;
    }

	private static string GetIdentifiersForAndroid(int productId)
	{
		// Fixed identifiers for the generic Android store, where currency packs carry the _unmng
		// suffix.
		string identifier = string.Empty;
		var product = (Product)productId;

		switch (product)
		{
			case Product.OneGoldPosition:
				identifier = "com.lorrobexdefault.gold1buy_unmng";
				break;
			case Product.TwoGoldPosition:
				identifier = "com.lorrobexdefault.gold2buy_unmng";
				break;
			case Product.ThreeGoldPosition:
				identifier = "com.lorrobexdefault.gold3buy_unmng";
				break;
			case Product.FourGoldPosition:
				identifier = "com.lorrobexdefault.gold4buy_unmng";
				break;
			case Product.FiveGoldPosition:
				identifier = "com.lorrobexdefault.gold5buy_unmng";
				break;
			case Product.SixGoldPosition:
				identifier = "com.lorrobexdefault.gold6buy_unmng";
				break;
			case Product.OneSilverPosition:
				identifier = "com.lorrobexdefault.silver1buy_unmng";
				break;
			case Product.TwoSilverPosition:
				identifier = "com.lorrobexdefault.silver2buy_unmng";
				break;
			case Product.ThreeSilverPosition:
				identifier = "com.lorrobexdefault.silver3buy_unmng";
				break;
			case Product.FourSilverPosition:
				identifier = "com.lorrobexdefault.silver4buy_unmng";
				break;
			case Product.FiveSilverPosition:
				identifier = "com.lorrobexdefault.silver5buy_unmng";
				break;
			case Product.SixSilverPosition:
				identifier = "com.lorrobexdefault.silver6buy_unmng";
				break;
			case Product.UnlockAllContent:
				identifier = "com.lorrobexdefault.unlockcontent";
				// Looking up UnlockAllContent also updates the shared unlockContentIdentifier,
				// which DoPurchases, DoDecreasePurchases and productsReceived compare against.
				unlockContentIdentifier = identifier;
				break;
			case Product.NewPilotName:
				identifier = "com.lorrobexdefault.buynewpilotname";
				break;
			case Product.HelicopterKa85:
				identifier = "com.lorrobexdefault.buyka85";
				break;
			case Product.HelicopterAt99:
				identifier = "com.lorrobexdefault.buyat99";
				break;
			case Product.HelicopterX2:
				identifier = "com.lorrobexdefault.buyx2";
				break;
			case Product.HelicopterKa58:
				identifier = "com.lorrobexdefault.buyka58";
				break;
			case Product.HelicopterRah66:
				identifier = "com.lorrobexdefault.buyrah66";
				break;
			case Product.HelicopterUh60:
				identifier = "com.lorrobexdefault.buyuh60";
				break;
			case Product.HelicopterMi28:
				identifier = "com.lorrobexdefault.buymi28";
				break;
			case Product.HelicopterAh64:
				identifier = "com.lorrobexdefault.buyah64";
				break;
			case Product.HelicopterKa52:
				identifier = "com.lorrobexdefault.buyka52";
				break;
			case Product.HelicopterKa50:
				identifier = "com.lorrobexdefault.buyka50";
				break;
			case Product.HelicopterPah2:
				identifier = "com.lorrobexdefault.buypah2";
				break;
			case Product.HelicopterAh1W:
				identifier = "com.lorrobexdefault.buyah1w";
				break;
		}
		return identifier;
	}

	private static string GetIdentifiersForIOs(int productId)
	{
		string identifier;
		PurchaseType purchaseType = PurchaseType.Gold;
		// Currency packs fall through the switch to the common format at the end, while other
		// products return directly; pricePos maps positions One to Six onto numbers 2 to 7, the
		// same numbers GetIdentifiers loops over.
		int pricePos = 2;
		var product = (Product)productId;
		string bundleName = string.Format("com.lorrobex{0}.", Options.GameVersionTypeByBundle.ToString().ToLower());
		switch (product)
		{
			case Product.OneGoldPosition:
				pricePos = 2;
				purchaseType = PurchaseType.Gold;
				break;
			case Product.TwoGoldPosition:
				pricePos = 3;
				purchaseType = PurchaseType.Gold;
				break;
			case Product.ThreeGoldPosition:
				pricePos = 4;
				purchaseType = PurchaseType.Gold;
				break;
			case Product.FourGoldPosition:
				pricePos = 5;
				purchaseType = PurchaseType.Gold;
				break;
			case Product.FiveGoldPosition:
				pricePos = 6;
				purchaseType = PurchaseType.Gold;
				break;
			case Product.SixGoldPosition:
				pricePos = 7;
				purchaseType = PurchaseType.Gold;
				break;
			case Product.OneSilverPosition:
				pricePos = 2;
				purchaseType = PurchaseType.Silver;
				break;
			case Product.TwoSilverPosition:
				pricePos = 3;
				purchaseType = PurchaseType.Silver;
				break;
			case Product.ThreeSilverPosition:
				pricePos = 4;
				purchaseType = PurchaseType.Silver;
				break;
			case Product.FourSilverPosition:
				pricePos = 5;
				purchaseType = PurchaseType.Silver;
				break;
			case Product.FiveSilverPosition:
				pricePos = 6;
				purchaseType = PurchaseType.Silver;
				break;
			case Product.SixSilverPosition:
				pricePos = 7;
				purchaseType = PurchaseType.Silver;
				break;
			case Product.UnlockAllContent:
				identifier = string.Format("com.lorrobex{0}.unlockcontent", Options.GameVersionTypeByBundle.ToString().ToLower());
				// Same side effect as the Android table: the shared unlock identifier is updated
				// on lookup.
				unlockContentIdentifier = identifier;
				return identifier;
			case Product.NewPilotName:
				return bundleName + "buynewpilotname";
			case Product.HelicopterKa85:
				return bundleName + "ka85";
			case Product.HelicopterAt99:
				return bundleName + "at99";
			case Product.HelicopterX2:
				return bundleName + "x2";
			case Product.HelicopterKa58:
				return bundleName + "ka58";
			case Product.HelicopterRah66:
				return bundleName + "rah66";
			case Product.HelicopterUh60:
				return bundleName + "uh60";
			case Product.HelicopterMi28:
				return bundleName + "mi28";
			case Product.HelicopterAh64:
				return bundleName + "ah64";
			case Product.HelicopterKa52:
				return bundleName + "ka52";
			case Product.HelicopterKa50:
				return bundleName + "ka50";
			case Product.HelicopterPah2:
				return bundleName + "pah2";
			case Product.HelicopterAh1W:
				return bundleName + "ah1w";
		}
		// e.g. ThreeSilverPosition gives pricePos 4 and ends in "4silverbuy", while
		// ThreeGoldPosition ends in "gold4buy"; a value not listed in the switch keeps the
		// defaults and yields the first gold pack's identifier.
		identifier = string.Format("com.lorrobex{0}.{1}{2}{3}buy", Options.GameVersionTypeByBundle.ToString().ToLower(), purchaseType == PurchaseType.Gold ? purchaseType.ToString().ToLower() : string.Empty, pricePos, purchaseType == PurchaseType.Silver ? purchaseType.ToString().ToLower() : string.Empty);
		return identifier;
	}

	private static string GetIdentifiersForKindleAndroid(int productId)
	{
		string identifier = string.Empty;
		var product = (Product)productId;
		// Same pattern as the generic Android table with the segment formatted in; unlike that
		// table, UnlockAllContent here leaves unlockContentIdentifier untouched.
		string companyName = "lorrobexdefault";

		switch (product)
		{
			case Product.OneGoldPosition:
				identifier = string.Format("com.{0}.gold1buy_unmng", companyName);
				break;
			case Product.TwoGoldPosition:
				identifier = string.Format("com.{0}.gold2buy_unmng", companyName);
				break;
			case Product.ThreeGoldPosition:
				identifier = string.Format("com.{0}.gold3buy_unmng", companyName);
				break;
			case Product.FourGoldPosition:
				identifier = string.Format("com.{0}.gold4buy_unmng", companyName);
				break;
			case Product.FiveGoldPosition:
				identifier = string.Format("com.{0}.gold5buy_unmng", companyName);
				break;
			case Product.SixGoldPosition:
				identifier = string.Format("com.{0}.gold6buy_unmng", companyName);
				break;
			case Product.OneSilverPosition:
				identifier = string.Format("com.{0}.silver1buy_unmng", companyName);
				break;
			case Product.TwoSilverPosition:
				identifier = string.Format("com.{0}.silver2buy_unmng", companyName);
				break;
			case Product.ThreeSilverPosition:
				identifier = string.Format("com.{0}.silver3buy_unmng", companyName);
				break;
			case Product.FourSilverPosition:
				identifier = string.Format("com.{0}.silver4buy_unmng", companyName);
				break;
			case Product.FiveSilverPosition:
				identifier = string.Format("com.{0}.silver5buy_unmng", companyName);
				break;
			case Product.SixSilverPosition:
				identifier = string.Format("com.{0}.silver6buy_unmng", companyName);
				break;
			case Product.UnlockAllContent:
				identifier = string.Format("com.{0}.unlockcontent", companyName);
				break;
			case Product.NewPilotName:
				identifier = string.Format("com.{0}.buynewpilotname", companyName);
				break;
			case Product.HelicopterKa85:
				identifier = string.Format("com.{0}.buyka85", companyName);
				break;
			case Product.HelicopterAt99:
				identifier = string.Format("com.{0}.buyat99", companyName);
				break;
			case Product.HelicopterX2:
				identifier = string.Format("com.{0}.buyx2", companyName);
				break;
			case Product.HelicopterKa58:
				identifier = string.Format("com.{0}.buyka58", companyName);
				break;
			case Product.HelicopterRah66:
				identifier = string.Format("com.{0}.buyrah66", companyName);
				break;
			case Product.HelicopterUh60:
				identifier = string.Format("com.{0}.buyuh60", companyName);
				break;
			case Product.HelicopterMi28:
				identifier = string.Format("com.{0}.buymi28", companyName);
				break;
			case Product.HelicopterAh64:
				identifier = string.Format("com.{0}.buyah64", companyName);
				break;
			case Product.HelicopterKa52:
				identifier = string.Format("com.{0}.buyka52", companyName);
				break;
			case Product.HelicopterKa50:
				identifier = string.Format("com.{0}.buyka50", companyName);
				break;
			case Product.HelicopterPah2:
				identifier = string.Format("com.{0}.buypah2", companyName);
				break;
			case Product.HelicopterAh1W:
				identifier = string.Format("com.{0}.buyah1w", companyName);
				break;
		}
		return identifier;
	}

	private static string GetIdentifiersForSamsungAndroid(int productId)
	{
		// Fixed store codes per product; UnlockAllContent has no entry and yields an empty string.
		string identifier = string.Empty;
		var product = (Product)productId;

		switch (product)
		{
			case Product.OneGoldPosition:
				identifier = "000001013744";
				break;
			case Product.TwoGoldPosition:
				identifier = "000001013745";
				break;
			case Product.ThreeGoldPosition:
				identifier = "000001013747";
				break;
			case Product.FourGoldPosition:
				identifier = "000001013749";
				break;
			case Product.FiveGoldPosition:
				identifier = "000001013750";
				break;
			case Product.SixGoldPosition:
				identifier = "000001013751";
				break;
			case Product.OneSilverPosition:
				identifier = "000001013753";
				break;
			case Product.TwoSilverPosition:
				identifier = "000001013754";
				break;
			case Product.ThreeSilverPosition:
				identifier = "000001013755";
				break;
			case Product.FourSilverPosition:
				identifier = "000001013756";
				break;
			case Product.FiveSilverPosition:
				identifier = "000001013757";
				break;
			case Product.SixSilverPosition:
				identifier = "000001013758";
				break;
			case Product.NewPilotName:
				identifier = "000001013759";
				break;
			case Product.HelicopterKa85:
				identifier = "000001013771";
				break;
			case Product.HelicopterAt99:
				identifier = "000001013770";
				break;
			case Product.HelicopterX2:
				identifier = "000001013769";
				break;
			case Product.HelicopterKa58:
				identifier = "000001013768";
				break;
			case Product.HelicopterRah66:
				identifier = "000001013767";
				break;
			case Product.HelicopterUh60:
				identifier = "000001013766";
				break;
			case Product.HelicopterMi28:
				identifier = "000001013765";
				break;
			case Product.HelicopterAh64:
				identifier = "000001013764";
				break;
			case Product.HelicopterKa52:
				identifier = "000001013763";
				break;
			case Product.HelicopterKa50:
				identifier = "000001013762";
				break;
			case Product.HelicopterPah2:
				identifier = "000001013761";
				break;
			case Product.HelicopterAh1W:
				identifier = "000001013760";
				break;
		}
		return identifier;
	}

	private static string GetIdentifiersForWebVK(int productId)
	{
		// Bare names for the VK web flavour; UnlockAllContent has no entry and yields an empty
		// string.
		string identifier = string.Empty;
		var product = (Product)productId;

		switch (product)
		{
			case Product.OneGoldPosition:
				identifier = "gold1buy";
				break;
			case Product.TwoGoldPosition:
				identifier = "gold2buy";
				break;
			case Product.ThreeGoldPosition:
				identifier = "gold3buy";
				break;
			case Product.FourGoldPosition:
				identifier = "gold4buy";
				break;
			case Product.FiveGoldPosition:
				identifier = "gold5buy";
				break;
			case Product.SixGoldPosition:
				identifier = "gold6buy";
				break;
			case Product.OneSilverPosition:
				identifier = "silver1buy";
				break;
			case Product.TwoSilverPosition:
				identifier = "silver2buy";
				break;
			case Product.ThreeSilverPosition:
				identifier = "silver3buy";
				break;
			case Product.FourSilverPosition:
				identifier = "silver4buy";
				break;
			case Product.FiveSilverPosition:
				identifier = "silver5buy";
				break;
			case Product.SixSilverPosition:
				identifier = "silver6buy";
				break;
			case Product.NewPilotName:
				identifier = "newpilotname";
				break;
			case Product.HelicopterKa85:
				identifier = "ka85";
				break;
			case Product.HelicopterAt99:
				identifier = "at99";
				break;
			case Product.HelicopterX2:
				identifier = "x2";
				break;
			case Product.HelicopterKa58:
				identifier = "ka58";
				break;
			case Product.HelicopterRah66:
				identifier = "rah66";
				break;
			case Product.HelicopterUh60:
				identifier = "uh60";
				break;
			case Product.HelicopterMi28:
				identifier = "mi28";
				break;
			case Product.HelicopterAh64:
				identifier = "ah64";
				break;
			case Product.HelicopterKa52:
				identifier = "ka52";
				break;
			case Product.HelicopterKa50:
				identifier = "ka50";
				break;
			case Product.HelicopterPah2:
				identifier = "pah2";
				break;
			case Product.HelicopterAh1W:
				identifier = "ah1w";
				break;
		}
		return identifier;
	}

	private static string GetIdentifiersForWeb(int productId)
	{
		string identifier = string.Empty;
		var product = (Product)productId;
		// Web identifiers are page URLs under this server, and helicopter pages use a helicopter_
		// prefix in the page name.
		string serverUrl = "http://server.example";

		switch (product)
		{
			case Product.OneGoldPosition:
				identifier = serverUrl + "/Game/opengraph/gold1.html";
				break;
			case Product.TwoGoldPosition:
				identifier = serverUrl + "/Game/opengraph/gold2.html";
				break;
			case Product.ThreeGoldPosition:
				identifier = serverUrl + "/Game/opengraph/gold3.html";
				break;
			case Product.FourGoldPosition:
				identifier = serverUrl + "/Game/opengraph/gold4.html";
				break;
			case Product.FiveGoldPosition:
				identifier = serverUrl + "/Game/opengraph/gold5.html";
				break;
			case Product.SixGoldPosition:
				identifier = serverUrl + "/Game/opengraph/gold6.html";
				break;
			case Product.OneSilverPosition:
				identifier = serverUrl + "/Game/opengraph/silver1.html";
				break;
			case Product.TwoSilverPosition:
				identifier = serverUrl + "/Game/opengraph/silver2.html";
				break;
			case Product.ThreeSilverPosition:
				identifier = serverUrl + "/Game/opengraph/silver3.html";
				break;
			case Product.FourSilverPosition:
				identifier = serverUrl + "/Game/opengraph/silver4.html";
				break;
			case Product.FiveSilverPosition:
				identifier = serverUrl + "/Game/opengraph/silver5.html";
				break;
			case Product.SixSilverPosition:
				identifier = serverUrl + "/Game/opengraph/silver6.html";
				break;
			case Product.NewPilotName:
				identifier = serverUrl + "/Game/opengraph/newpilotname.html";
				break;
			case Product.HelicopterKa85:
				identifier = serverUrl + "/Game/opengraph/helicopter_ka85.html";
				break;
			case Product.HelicopterAt99:
				identifier = serverUrl + "/Game/opengraph/helicopter_at99.html";
				break;
			case Product.HelicopterX2:
				identifier = serverUrl + "/Game/opengraph/helicopter_x2.html";
				break;
			case Product.HelicopterKa58:
				identifier = serverUrl + "/Game/opengraph/helicopter_ka58.html";
				break;
			case Product.HelicopterRah66:
				identifier = serverUrl + "/Game/opengraph/helicopter_rah66.html";
				break;
			case Product.HelicopterUh60:
				identifier = serverUrl + "/Game/opengraph/helicopter_uh60.html";
				break;
			case Product.HelicopterMi28:
				identifier = serverUrl + "/Game/opengraph/helicopter_mi28.html";
				break;
			case Product.HelicopterAh64:
				identifier = serverUrl + "/Game/opengraph/helicopter_ah64.html";
				break;
			case Product.HelicopterKa52:
				identifier = serverUrl + "/Game/opengraph/helicopter_ka52.html";
				break;
			case Product.HelicopterKa50:
				identifier = serverUrl + "/Game/opengraph/helicopter_ka50.html";
				break;
			case Product.HelicopterPah2:
				identifier = serverUrl + "/Game/opengraph/helicopter_pah2.html";
				break;
			case Product.HelicopterAh1W:
				identifier = serverUrl + "/Game/opengraph/helicopter_ah1w.html";
				break;
		}
		return identifier;
	}

	private static string GetTitle(int moneyToBuy, int bonus, bool isGold)
	{
		string currencyName = isGold ? PurchaseType.Gold.ToString() : PurchaseType.Silver.ToString();
		string bonusText = string.Empty;
		if (bonus > 0)
		{
			// e.g. 1000 with a bonus of 20 gives 1000 + 1000 * 20 / 100 = 1200.
			float moneyWithBonus = moneyToBuy + (float)moneyToBuy * bonus / 100f;
			bonusText = string.Format("+ {0}% Free bonus = {1} {2}", bonus, moneyWithBonus.ToString("0,0"), currencyName);
		}
		// With the example, the title is "1,000 Gold + 20% Free bonus = 1,200 Gold"; without a
		// bonus it ends in a space. The "0,0" format uses the current culture's group separator
		// and pads single digits, e.g. 5 becomes "05".
		string title = string.Format("{0} {1} {2}", moneyToBuy.ToString("0,0"), currencyName, bonusText);
		return title;
	}

	private static void InitializProductsIdentifiers()
	{
		// Must run after the gold and silver lists are built, since it copies them into the money
		// list.
		getMoneyProductIdentifiers = string.Format("{0},{1}", buyGoldIdentifiers, buySilverIdentifiers);
		// Replaces the field's default with the bundle-based unlock identifier, matching
		// GetIdentifiersForIOs.
		unlockContentIdentifier = string.Format("com.lorrobex{0}.unlockcontent", Options.GameVersionTypeByBundle.ToString().ToLower());
	}

	private void InitializeIdentifiers()
	{
		// Gold and silver lists come first because InitializProductsIdentifiers combines them into
		// the money list.
		InitializeGoldIdentifiers();
		InitializeSilverIdentifiers();
		InitializeHelicopterIdentifiers();
		InitializProductsIdentifiers();
	}

	private static void InitializeGoldIdentifiers()
	{
		buyGoldIdentifiers = GetIdentifiers(PurchaseType.Gold);
	}

	private static void InitializeSilverIdentifiers()
	{
		buySilverIdentifiers = GetIdentifiers(PurchaseType.Silver);
	}

	/// <summary>
	/// Products treated as helicopters; GetProductsListFromServer checks server rows against this
	/// list, so it must be filled in Start before prices are parsed.
	/// </summary>
	private static List<Product> helicopterProducts;

	private static StoreKitProduct newPilotNameProduct;

	private static void InitializeHelicopterIdentifiers()
	{
        // The list is recreated on each call, but helicopterIdentifiers below is appended to
        // rather than reset.
        helicopterProducts = new List<Product>();
        helicopterProducts.Add(Product.HelicopterX2);
        helicopterProducts.Add(Product.HelicopterUh60);
        helicopterProducts.Add(Product.HelicopterRah66);
        helicopterProducts.Add(Product.HelicopterPah2);
        helicopterProducts.Add(Product.HelicopterMi28);
        helicopterProducts.Add(Product.HelicopterKa58);
        helicopterProducts.Add(Product.HelicopterKa52);
        helicopterProducts.Add(Product.HelicopterKa50);
        helicopterProducts.Add(Product.HelicopterAt99);
        helicopterProducts.Add(Product.HelicopterAh64);
        helicopterProducts.Add(Product.HelicopterAh1W);
        helicopterProducts.Add(Product.HelicopterKa85);

        var platformType = GetPlatformType();
		foreach (var product in helicopterProducts)
		{
			// Adds a comma before every entry except the first, e.g. two helicopters give
			// "id1,id2".
			helicopterIdentifiers += string.IsNullOrEmpty(helicopterIdentifiers) ? string.Empty : PriceDataDelimiter.ToString();
			helicopterIdentifiers += GetIdentifiersByProductId((int)product, platformType);
		}
	}

	private static void ListenToEvents()
	{
		// These four handlers connect the static events to the profile and UI; the
		// PurchaseSuccessful subscription is what makes DoPurchases run.
		PurchaseSuccessful += purchaseSuccessful;
		PurchaseCancelled += purchaseCancelled;
		PurchaseFailed += purchaseFailed;
		ProductListRequestFailed += productListRequestFailed;

		// Only one Android store's events are subscribed, chosen by device; RemoveEventHandlers
		// uses the same tests to unsubscribe.
		if (Version.IsAndroid)
		{
			if (Version.Device == UnityUtils.Device.Amazon_Fire)
			{
				AmazonIAPManager.purchaseFailedEvent += PurchaseFailedEvent;
				AmazonIAPManager.purchaseSuccessfulEvent += PurchaseSuccessfulEvent;
			}
			else if (Version.Device == UnityUtils.Device.Samsung)
			{
				SamsungIAP.PurchaseSucceededEvent += AndroinSamsungPurchaseSuccessful;
				SamsungIAP.PurchaseFailedEvent += AndroinSamsungPurchaseFailed;
			}
			else
			{
				IABAndroidManager.billingSupportedEvent += AndroidBillingSupportedEvent;
				IABAndroidManager.purchaseSignatureVerifiedEvent += AndroidPurchaseSignatureVerifiedEvent;
				IABAndroidManager.purchaseSucceededEvent += AndroidPurchaseSucceededEvent;
				IABAndroidManager.purchaseCancelledEvent += AndroidPurchaseCancelledEvent;
				IABAndroidManager.purchaseFailedEvent += AndroidPurchaseFailedEvent;

				// Reading CanMakePayments here triggers the validity check and, for an invalid
				// build, the pirated-version notice.
				if (!CanMakePayments)
				{
					Debug.Log("You cannot make a purchase.");
				}
			}
		}
	}

	/// <summary>
	/// Load in app purchase products for Android samsung.
	/// </summary>
	private static void LoadAndroidSamsungProducts()
	{
		// Replaces the catalogue with a single fixed gold entry.
		StoreKitProducts.Clear();
		StoreKitProducts.Add(new StoreKitProduct
							 {
								 Type = PurchaseType.Gold,
								 MoneyToBuy = 100,
								 Title = "100 Gold Pack",
								 Price = 7.7f,
								 CurrencySymbol = "HKD",
								 ProductIdentifier = string.Format("000000053695")
							 });
	}

	private static PlatformType GetPlatformType()
	{
		// Checks run in the order iOS, web, Android, Metro, and Android is further split by device
		// into Samsung, Kindle or generic; anything else stays Undefined.
		var platform = PlatformType.Undefined;
		if (Version.IsIOs)
		{
			platform = PlatformType.IOs;
		}
		else if (Version.IsWeb)
		{
			platform = PlatformType.Web;
		}
		else if (Version.IsAndroid)
		{
			switch (Version.Device)
			{
				case UnityUtils.Device.Samsung:
					platform = PlatformType.SumsungAndroid;
					break;
				case UnityUtils.Device.Amazon_Fire:
					platform = PlatformType.KindleAndroid;
					break;
				default:
					platform = PlatformType.Android;
					break;
			}
		}
        else if(Version.IsMetro)
        {
            platform = PlatformType.Metro;
        }
		return platform;
	}

	private static void LoadProducts()
	{
		// Prices come from the profile string; with none stored, nothing is loaded and Update
		// tries again on the next period.
		var products = Profile.GetPricesStringFromProfile();
		if (!string.IsNullOrEmpty(products))
		{
			if (Version.IsIOs)
			{
				if (StoreKitProducts.Count == 0)
				{
					// iOS asks the store for the money and helicopter products, and
					// productsReceived fills StoreKitProducts with the reply.
					StoreKitBinding.RequestProductData(getMoneyProductIdentifiers + "," + helicopterIdentifiers);
				}
				// Server bonuses are merged only once the store list holds entries, and the flag
				// records that the merge happened.
				if (StoreKitProducts.Count > 0)
				{
					ParseAndSetStoreKitProductsForIOS(products);
					isSyncWithServersProducts = true;
				}
			}
			else if (Version.IsWeb)
			{
				ParseAndSetStoreKitProducts(products, PlatformType.Web);
			}
			else if (Version.IsAndroid)
			{
				var platformType = GetPlatformType();
				ParseAndSetStoreKitProducts(products, platformType);
			}
            else if (Version.IsMetro)
            {
                ParseAndSetStoreKitProducts(products, PlatformType.Metro);
            }
			else
			{
				// Platforms matched by none of the tests get generated sample products.
				LoadTemplateProducts();
			}
		}
	}

	private static void LoadTemplateProducts()
	{
		// Adds 15 gold and 15 silver entries; for i = 3, gold gets (100 + 6) * 9 = 954 at price 9
		// and silver gets 9,540,000. Each gold and silver pair shares an identifier.
		for (int i = 1; i <= 15; i++)
		{
			StoreKitProducts.Add(new StoreKitProduct
			                     {
			                     	Type = PurchaseType.Gold,
			                     	MoneyToBuy = (100 + 2 * i) * i * i,
			                     	Price = i * i,
			                     	CurrencySymbol = "$",
			                     	ProductIdentifier = i.ToString()
			                     });
			StoreKitProducts.Add(new StoreKitProduct
			                     {
			                     	Type = PurchaseType.Silver,
			                     	MoneyToBuy = (100 + 2 * i) * i * i * 10000,
			                     	Price = i * i,
			                     	CurrencySymbol = "$",
			                     	ProductIdentifier = i.ToString()
			                     });
		}
	}

	private static List<StoreKitProduct> GetProductsListFromServer(string products, PlatformType platformType)
	{
		var productsFromServer = new List<StoreKitProduct>();
		if (!string.IsNullOrEmpty(products))
		{
			// Rows are split on '|' and fields on ','; a row is used only if it has exactly five
			// fields: id, amount, gold flag, price, bonus percent.
			var productsList = products.Split(PricesDelimiter);
			foreach (string p in productsList)
			{
				if (!string.IsNullOrEmpty(p))
				{
					var pricesList = p.Split(PriceDataDelimiter);
					if (pricesList.Length == 5)
					{
						// Convert.ToInt32 throws on non-numeric text and the exception leaves this
						// method, so one bad field aborts the whole parse.
						var productId = Convert.ToInt32(pricesList[0]);
						// Id 370 builds the unlock-content entry on non-web platforms, and its
						// price is parsed as a float.
						if (productId == 370 && platformType != PlatformType.Web)
						{
							productsFromServer.Add(new StoreKitProduct
							{
								ProductId = productId,
								MoneyToBuy = Convert.ToInt32(pricesList[1]),
								Price = float.Parse(pricesList[3]),
								BonusValue = Convert.ToInt32(pricesList[4]),
								Dicount = Convert.ToDouble(pricesList[4]) / 100,
								CurrencySymbol = (platformType == PlatformType.Web ? "Credits" : "HDK"),
								ProductIdentifier = GetIdentifiersByProductId(productId, platformType),
								Title = "Unloack All Content"
							});
						}
						else if (productId >= 300 && productId < 370)
						{
							// Ids 300 to 369 are currency packs: field 2 is 1 for gold and 0 for
							// silver, the price must be an integer, and the bonus also sets
							// Dicount as a fraction, e.g. 20 gives 0.2. The row "301,1000,1,5,20"
							// gives a gold pack of 1000 priced 5, titled by GetTitle.
							productsFromServer.Add(new StoreKitProduct
							                       {
							                       	ProductId = productId,
							                       	MoneyToBuy = Convert.ToInt32(pricesList[1]),
							                       	Type = Convert.ToBoolean(Convert.ToInt32(pricesList[2])) ? PurchaseType.Gold : PurchaseType.Silver,
							                       	Price = Convert.ToInt32(pricesList[3]),
							                       	BonusValue = Convert.ToInt32(pricesList[4]),
							                       	Dicount = Convert.ToDouble(pricesList[4]) / 100,
							                       	CurrencySymbol = (platformType == PlatformType.Web ? "Credits" : "HDK"),
							                       	ProductIdentifier = GetIdentifiersByProductId(productId, platformType),
							                       	Title = GetTitle(Convert.ToInt32(pricesList[1]), Convert.ToInt32(pricesList[4]),
							                       	                 Convert.ToBoolean(Convert.ToInt32(pricesList[2])))
							                       });
						}
						else if (helicopterProducts.Contains((Product)productId))
						{
							// Ids in helicopterProducts become helicopter entries titled with the
							// enum member name; any other id is dropped.
							productsFromServer.Add(new StoreKitProduct
							                       {
							                       	ProductId = productId,
							                       	MoneyToBuy = Convert.ToInt32(pricesList[1]),
							                       	Type = PurchaseType.Helicopter,
							                       	Price = Convert.ToInt32(pricesList[3]),
							                       	BonusValue = Convert.ToInt32(pricesList[4]),
							                       	Dicount = Convert.ToDouble(pricesList[4]) / 100,
							                       	CurrencySymbol = (platformType == PlatformType.Web ? "Credits" : "HDK"),
							                       	ProductIdentifier = GetIdentifiersByProductId(productId, platformType),
							                       	Title = ((Product)productId).ToString()
							                       });
						}
					}
				}
			}
		}

		return productsFromServer;
	}

	private static void ParseAndSetStoreKitProductsForIOS(string products)
	{
		var productsFromServer = GetProductsListFromServer(products, PlatformType.IOs);
		foreach (var storeKitProduct in StoreKitProducts)
		{
			var productFromServer = storeKitProduct;
			// Matches store and server entries by identifier, ignoring case; the first server
			// match supplies BonusValue and ProductId, while the store's price and title stay as
			// they are.
			var prod = productsFromServer.Where(storeKitProductFromServer => productFromServer.ProductIdentifier.ToLower() == storeKitProductFromServer.ProductIdentifier.ToLower()).ToList();
			if (prod.Count > 0)
			{
				storeKitProduct.BonusValue = prod[0].BonusValue;
				storeKitProduct.ProductId = prod[0].ProductId;
			}
		}
	}

	private static void ParseAndSetStoreKitProducts(string products, PlatformType platformType)
	{
		var productsFromServer = GetProductsListFromServer(products, platformType);

		// An empty parse keeps the current catalogue instead of clearing it.
		if (productsFromServer.Count > 0)
		{
			StoreKitProducts.Clear();
			StoreKitProducts.AddRange(productsFromServer);
		}

		var goldProducts = StoreKitProducts.Where(product => product.Type == PurchaseType.Gold);
		buyGoldIdentifiers = string.Empty;
		foreach (var goldProduct in goldProducts)
		{
			// Appends a comma after each entry, and the TrimEnd below removes the last one, e.g.
			// "a,b," becomes "a,b"; with no gold entries the list is empty.
			buyGoldIdentifiers += string.Format("{0},", goldProduct.ProductIdentifier);
		}
		buyGoldIdentifiers = buyGoldIdentifiers.TrimEnd(PriceDataDelimiter);

		var silverProducts = StoreKitProducts.Where(product => product.Type == PurchaseType.Silver);
		buySilverIdentifiers = string.Empty;
		foreach (var silverProduct in silverProducts)
		{
			buySilverIdentifiers += string.Format("{0},", silverProduct.ProductIdentifier);
		}
		buySilverIdentifiers = buySilverIdentifiers.TrimEnd(PriceDataDelimiter);

		// With both lists empty this becomes a lone comma.
		getMoneyProductIdentifiers = string.Format("{0},{1}", buyGoldIdentifiers, buySilverIdentifiers);

		// Amazon Fire devices request item data for every identifier: unlock content first, then
		// money packs, then helicopters, in an array one longer than the two lists combined.
		if (Version.Device == UnityUtils.Device.Amazon_Fire)
		{
			var identifiers = getMoneyProductIdentifiers.Split(PriceDataDelimiter);
			var helicopterItemData = helicopterIdentifiers.Split(PriceDataDelimiter);

			var prodIdentifiers = new string[identifiers.Length + helicopterItemData.Length + 1];
			prodIdentifiers[0] = unlockContentIdentifier;
			for (int i = 0; i < identifiers.Length; i++)
			{
				prodIdentifiers[i + 1] = identifiers[i];
			}
			for (int i = 0; i < helicopterItemData.Length; i++)
			{
				prodIdentifiers[i + 1 + identifiers.Length] = helicopterItemData[i];
			}
			AmazonIAP.initiateItemDataRequest(prodIdentifiers);
		}
	}

	private static void PurchaseFailedEvent()
	{
		if (PurchaseFailed != null)
		{
			PurchaseFailed("Amazon purchase failed");
		}
		Debug.Log("purchaseFailedEvent");
	}

	private static void PurchaseSuccessfulEvent(AmazonReceipt receipt)
	{
		if (PurchaseSuccessful != null)
		{
			// A null receipt raises nothing, but the receipt is still logged below.
			if (receipt != null)
			{
				// Amazon purchases are identified by the receipt's sku.
				PurchaseSuccessful(receipt.sku, string.Empty, 1);
			}
		}
		Debug.Log("purchaseSuccessfulEvent: " + receipt);
	}

	private static void RemoveEventHandlers()
	{
		// Mirrors ListenToEvents, so the same device-specific handlers are removed.
		if (Version.IsAndroid)
		{
			if (Version.Device == UnityUtils.Device.Amazon_Fire)
			{
				AmazonIAPManager.purchaseFailedEvent -= PurchaseFailedEvent;
				AmazonIAPManager.purchaseSuccessfulEvent -= PurchaseSuccessfulEvent;
			}
			else if (Version.Device == UnityUtils.Device.Samsung)
			{
				SamsungIAP.PurchaseSucceededEvent -= AndroinSamsungPurchaseSuccessful;
				SamsungIAP.PurchaseFailedEvent -= AndroinSamsungPurchaseFailed;
			}
			else
			{

				IABAndroidManager.billingSupportedEvent -= AndroidBillingSupportedEvent;
				IABAndroidManager.purchaseSignatureVerifiedEvent -= AndroidPurchaseSignatureVerifiedEvent;
				IABAndroidManager.purchaseSucceededEvent -= AndroidPurchaseSucceededEvent;
				IABAndroidManager.purchaseCancelledEvent -= AndroidPurchaseCancelledEvent;
				IABAndroidManager.purchaseFailedEvent -= AndroidPurchaseFailedEvent;
			}
		}

		PurchaseSuccessful -= purchaseSuccessful;
		PurchaseCancelled -= purchaseCancelled;
		PurchaseFailed -= purchaseFailed;
		ProductListRequestFailed -= productListRequestFailed;
	}

	private static void productListRequestFailed(string error)
	{
		Debug.Log("productListRequestFailed: " + error);
	}

	private static void purchaseCancelled(string error)
	{
		Debug.Log("purchaseCancelled: " + error);
		if (DialogsHelper.CurrentDialog == GameDialog.Profile)
		{
		}
		// Only the unlock-content flow reacts; other purchases just log.
		if (GuiMenuMain.IsBuyingUnlock)
		{
			GuiMenuProfile.OnUnlockContentFailed(null);
		}
	}

	private static void purchaseFailed(string error)
	{
		Debug.Log("purchaseFailed: " + error);

		if (DialogsHelper.CurrentDialog == GameDialog.Profile)
		{
		}
		if (GuiMenuMain.IsBuyingUnlock)
		{
			// Same reaction as a cancellation: a pending unlock purchase is marked as failed.
			GuiMenuProfile.OnUnlockContentFailed(null);
		}
	}

	/// <summary>
	/// Raises the product purchased event.
	/// </summary>
	/// <param name='productIdentifier'>
	/// Product identifier.
	/// </param>
	/// <param name='receipt'>
	/// Receipt.
	/// </param>
	/// <param name='quantity'>
	/// Quantity.
	/// </param>
	private static void purchaseSuccessful(string productIdentifier, string receipt, int quantity)
	{
		// Receipt and quantity are ignored; the credit is decided by the identifier alone.
		DoPurchases(productIdentifier);
	}

	#region FB
	private static void OnEndRequestOrderDataHandlerFB(WwwRequest sender, string result)
	{
		try
		{
			// Expects a JSON object whose "items" array holds objects with a "product" field.
			var args = (Hashtable)MiniJSON.jsonDecode(result);
			if (args.ContainsKey("items"))
			{
				var itemsObj = (ArrayList)args["items"];
				string log = string.Empty;
				foreach (Hashtable arg in itemsObj)
				{
					result = arg["product"].ToString();
					log += result + ",";
					// Each product found in ProductIdentifiers raises a success, so several items
					// credit several times; unknown products are skipped.
					if (ProductIdentifiers.Contains(result))
					{
						if (PurchaseSuccessful != null)
						{
							PurchaseSuccessful(result, string.Empty, 1);
						}
					}
				}
				// Saves once, after all items have been processed.
				Profile.SynchronizeWithPlayerPrefsImmediately();
				PlayerProfileHelper.StoreProfile(false);
			}
			else
			{
				// A reply without "items" is reported as a failure carrying the raw reply text.
				if (PurchaseFailed != null)
				{
					PurchaseFailed(result);
				}
			}
		}
		catch (Exception e)
		{
			// Decoding or cast errors are turned into failures carrying the innermost exception
			// message.
			if (PurchaseFailed != null)
			{
				PurchaseFailed(e.GetBaseException().Message);
			}
		}
	}
	#endregion

	#region VK
	private void OnEndRequestOrderDataHandlerVK(WwwRequest sender, string result)
	{
		try
		{
			var args = (Hashtable)MiniJSON.jsonDecode(result);
			if (args.ContainsKey("response"))
			{
				// The "response" value must be a string; a match against ProductIdentifiers raises
				// a success, and the profile is saved whenever the key is present.
				result = (string)args["response"];
				if (ProductIdentifiers.Contains(result))
				{
					if (PurchaseSuccessful != null)
					{
						PurchaseSuccessful(result, string.Empty, 1);
					}
				}
				Profile.SynchronizeWithPlayerPrefsImmediately();
				PlayerProfileHelper.StoreProfile(false);
			}
			else
			{
				// A reply without "response" is reported as a failure carrying the raw reply text.
				productPurchaseFailed(result);
			}
		}
		catch (Exception e)
		{
			// Decoding or cast errors become failures carrying the innermost exception message.
			productPurchaseFailed(e.GetBaseException().Message);
		}
	}
	#endregion

	private void ProcessFacebookError(long errorCode)
	{
		var errorMessage = "Purchase failed.";
		var purchaseCode = errorCode;
		// Codes 1383001 to 1383052 are mapped by their offset from 1383001, e.g. 1383010 gives
		// offset 9 and the user-cancel text; offsets with no case, such as 11 or 15, and codes
		// outside the range keep the generic message.
		if (purchaseCode >= 1383001 && purchaseCode <= 1383052)
		{
			switch (purchaseCode - 1383001)
			{
				case 0:
					errorMessage = "Facebook system issue.";
					break;
				case 1:
					errorMessage = "Developer called with the incorrect parameters.";
					break;
				case 2:
					errorMessage = "Processor decline.";
					break;
				case 3:
					errorMessage = "Developer attempted an operation Facebook does not allow.";
					break;
				case 4:
					errorMessage = "Facebook system issue.";
					break;
				case 5:
					errorMessage = "Facebook system issue.";
					break;
				case 6:
					errorMessage = "App is not white listed. Or while in test mode, Developer attempted to debit a user that was not white listed.";
					break;
				case 7:
					errorMessage = "App is not responding; perhaps a server timeout issue.";
					break;
				case 8:
					errorMessage = "App responded to Facebook with an error code.";
					break;
				case 9:
					errorMessage = "User explicitly cancelled out of flow.";
					break;
				case 10:
					errorMessage = "Facebook system issue.";
					break;
				case 12:
					errorMessage = "Facebook system issue.";
					break;
				case 13:
					errorMessage = "Facebook system issue.";
					break;
				case 14:
					errorMessage = "Your application cancelled the order.";
					break;
				case 16:
					errorMessage = "Reached maximum number of credits in your balance.";
					break;
				case 17:
					errorMessage = "Occurs when a user has reached a predefined daily maximum";
					break;
				case 18:
					errorMessage = "Occurs when the credit amount user spends in a single day exceeds a pre-defined threshold.";
					break;
				case 39:
					errorMessage = "Application Temporarily Unavailable";
					break;
				case 40:
					errorMessage = "User's financial instrument could not be charged.";
					break;
				case 41:
					errorMessage = "Login Required";
					break;
				case 42:
					errorMessage = "Facebook system error.";
					break;
				case 43:
					errorMessage = "Application needs to have a valid callback url.";
					break;
				case 44:
					errorMessage = "The application didn't return a valid json encoded response.";
					break;
				case 45:
					errorMessage = "The application return value was invalid after json_decoding the return value.";
					break;
				case 46:
					errorMessage = "The application response contains a 'method' parameter that didn't match the request.";
					break;
				case 47:
					errorMessage = "The application response didn't contain the 'content' field.";
					break;
				case 48:
					errorMessage = "The application returned an unknown response.";
					break;
				case 49:
					errorMessage = "Failure to verify the user when sending application callback.";
					break;
				case 50:
					errorMessage = "The application is sending invalid item parameters (For example, price or quantity of the items is invalid).";
					break;
				case 51:
					errorMessage = "Empty App ID.";
					break;
			}
		}
		// Every code ends as a failure event, the user-cancel one included, not as a cancellation.
		productPurchaseFailed(errorMessage);
	}
}
