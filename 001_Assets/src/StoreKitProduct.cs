using System;
using System.Globalization;
using Assets.Scripts.Utils.StoreKit;
using UnityEngine;

/// <summary>
/// A product of the in-app store: money (gold or silver, with a bonus in percent), a helicopter or
/// the content unlock. Purchase starts the purchase on the device's store; the store answers through
/// StoreKitManager, which grants the product only when the purchase was paid.
/// </summary>
public class StoreKitProduct
{
	private const string NativeFieldsDelimiter = "|||";

	/// <summary>
	/// Lowered when a purchase starts and raised by StoreKitManager.OnApplicationPause: a real store
	/// takes the game to the background while the player pays, so a purchase reported on a
	/// jailbroken device without that pause comes from an IAP cracker.
	/// </summary>
	public static bool IsApplicationPausedAfterProductPurchasing { get; set; }

	public PurchaseType Type { get; set; }

	public int ProductId { get; set; }

	public string ProductIdentifier { get; set; }

	public string Title { get; set; }

	public int MoneyToBuy { get; set; }

	public float Price { get; set; }

	public string CurrencySymbol { get; set; }

	/// <summary>
	/// The bonus in percent of MoneyToBuy.
	/// </summary>
	public int BonusValue { get; set; }

	/// <summary>
	/// The bonus as a fraction (BonusValue / 100).
	/// </summary>
	public double Dicount { get; set; }

	/// <summary>
	/// The money the product gives: MoneyToBuy and the bonus on it, as the product's title shows it.
	/// </summary>
	public int MoneyWithBonus
	{
		get { return MoneyToBuy + Mathf.RoundToInt(MoneyToBuy * BonusValue / 100f); }
	}

	public bool IsGold
	{
		get { return Type == PurchaseType.Gold; }
	}

	public bool IsSilver
	{
		get { return Type == PurchaseType.Silver; }
	}

	/// <summary>
	/// Reads a product as the StoreKit plug-in sends it: identifier|||title|||description|||price|||
	/// currency symbol (further fields are not read).
	/// </summary>
	public static StoreKitProduct ProductFromString(string productString)
	{
		var product = new StoreKitProduct();
		string[] parts = productString.Split(new[] { NativeFieldsDelimiter }, StringSplitOptions.None);
		product.ProductIdentifier = parts[0];
		if (parts.Length > 1)
		{
			product.Title = parts[1];
		}
		float price;
		if (parts.Length > 3 && float.TryParse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture, out price))
		{
			product.Price = price;
		}
		if (parts.Length > 4)
		{
			product.CurrencySymbol = parts[4];
		}
		return product;
	}

	/// <summary>
	/// Starts the purchase on the device's store. False when payments cannot be made (a pirated copy,
	/// billing not supported): then nothing is started.
	/// </summary>
	public bool Purchase()
	{
		if (!StoreKitManager.CanMakePayments)
		{
			return false;
		}
		IsApplicationPausedAfterProductPurchasing = false;
		if (Version.IsAndroid)
		{
			if (Version.Device == UnityUtils.Device.Amazon_Fire)
			{
				AmazonIAP.initiatePurchaseRequest(ProductIdentifier);
			}
			else if (Version.Device == UnityUtils.Device.Samsung)
			{
				SamsungIAP.PurchaseItem(ProductIdentifier);
			}
			else
			{
				IABAndroid.purchaseProduct(ProductIdentifier);
			}
		}
		else
		{
			StoreKitBinding.PurchaseProduct(ProductIdentifier, 1);
		}
		return true;
	}
}
