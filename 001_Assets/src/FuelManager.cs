using System.Collections.Generic;
using System.Globalization;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// The fuel barrels sold for gold in the gas service. The backend's price list (items separated by
/// '|', each productId,money,isGold,price,bonus) names them as OneFuelBarrel to FiveFuelBarrel,
/// with the fuel in seconds of flight as the money and the gold as the price. Bought fuel is kept
/// in the pilot's gas service (PilotData.FuelLevelInService).
/// </summary>
public static class FuelManager
{
    private const char PricesDelimiter = '|';
    private const char PriceDataDelimiter = ',';

    /// <summary>
    /// The barrels of the last price list, in its order.
    /// </summary>
    public static List<StoreKitProduct> GetFuelProducts()
    {
        var result = new List<StoreKitProduct>();
        foreach (string item in Profile.GetPricesStringFromProfile().Split(PricesDelimiter))
        {
            string[] fields = item.Split(PriceDataDelimiter);
            int productId;
            int fuel;
            float price;
            if (fields.Length == 5
                && int.TryParse(fields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out productId)
                && productId >= (int)Product.OneFuelBarrel && productId <= (int)Product.FiveFuelBarrel
                && int.TryParse(fields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out fuel)
                && float.TryParse(fields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out price))
            {
                result.Add(new StoreKitProduct { ProductId = productId, MoneyToBuy = fuel, Price = price, Title = ((Product)productId).ToString() });
            }
        }

        return result;
    }

    /// <summary>
    /// The fuel a barrel holds, in seconds of flight.
    /// </summary>
    public static int GetValueToBuyByProduct(StoreKitProduct product)
    {
        return product.MoneyToBuy;
    }

    /// <summary>
    /// The buy button of a barrel: parameters are its price in gold and its fuel in seconds. With
    /// gold enough the player is asked, and Ok pays the gold and fills the gas service.
    /// </summary>
    public static void OnBuyFuelClick(object[] parameters)
    {
        int price = (int)parameters[0];
        int fuel = (int)parameters[1];
        if (Profile.Pilot.Gold < price)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughGold), false, 0f, true);
            return;
        }

        string message = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DoYouWantToBuyFuel2), fuel / 60, price);
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), message, true, OnBuyFuelConfirm, parameters);
    }

    private static void OnBuyFuelConfirm(object[] parameters)
    {
        int price = (int)parameters[0];
        int fuel = (int)parameters[1];
        if (Profile.Pilot.Gold >= price)
        {
            Profile.Pilot.Gold -= price;
            Profile.Pilot.FuelLevelInService += fuel;
            Profile.SynchronizeWithPlayerPrefs();
        }
    }
}
