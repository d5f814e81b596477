using System.Collections.Generic;
using System.Globalization;

namespace Assets.Scripts.Utils.Price
{
    /// <summary>
    /// The price list the backend sends after "PRICES:": items separated by '|', each
    /// productId,money,isGold(0/1),price,bonus. Entries for server settings (BadPing,
    /// HangarObjectVersion) carry their value in the money field.
    /// </summary>
    public static class PriceManager
    {
        /// <summary>
        /// The ping limit while the server has sent none, in milliseconds.
        /// </summary>
        private const int DefaultBadPing = 500;

        private static readonly Dictionary<Product, int> Money = new Dictionary<Product, int>();

        /// <summary>
        /// False until a price list is read, and again once a reload is queued: the next ping then
        /// asks for the prices.
        /// </summary>
        public static bool IsPricesSettedUp { get; private set; }

        public static void SetPrices(string prices)
        {
            lock (Money)
            {
                Money.Clear();
                foreach (string item in (prices ?? string.Empty).Split('|'))
                {
                    string[] fields = item.Split(',');
                    int productId;
                    int money;
                    if (fields.Length >= 2 && int.TryParse(fields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out productId)
                        && int.TryParse(fields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out money))
                    {
                        Money[(Product)productId] = money;
                    }
                }

                IsPricesSettedUp = Money.Count > 0;
            }
            Profile.SetPricesStringToProfile(prices);
        }

        public static void QueuePricesReloading()
        {
            IsPricesSettedUp = false;
        }

        public static int GetBadPing()
        {
            return GetMoney(Product.BadPing, DefaultBadPing);
        }

        public static int GetHangarObjectVersion()
        {
            return GetMoney(Product.HangarObjectVersion, 0);
        }

        private static int GetMoney(Product product, int defaultValue)
        {
            lock (Money)
            {
                int money;
                return Money.TryGetValue(product, out money) ? money : defaultValue;
            }
        }
    }
}
