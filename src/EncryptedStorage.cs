using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using GameDataEditor;

namespace Welravia
{
    /// <summary>
    /// Local store for the player's currencies, owned products and remembered times. Values are
    /// kept through PlayerPrefs as they are; nothing here encrypts them.
    /// </summary>
    public static class EncryptedStorage
    {
        /// <summary>
        /// GOLD pays for products bought in the game (hidden quests); SILVER is the ad reward.
        /// </summary>
        public enum CurrencyType
        {
            GOLD,
            SILVER
        }

        /// <summary>
        /// A product bought with gold. Its GDE item is keyed by the product ID ("IAP_" + quest
        /// main name) and holds the price in its "purchaseCost" field.
        /// </summary>
        public class NCIAPProductInfo
        {
            public string productID;
            public int purchaseCost;
        }

        private const string CURRENCY_KEY_PREFIX = "Key_Currency_";
        private const string STORE_PRODUCT_KEY_PREFIX = "Key_StoreProductPurchased_";
        private const string NCIAP_PRODUCT_KEY_PREFIX = "Key_NCIAPProductPurchased_";
        private const string PURCHASE_COST_FIELD = "purchaseCost";

        public static bool IsStoreProductPurchased(string storeProductID)
        {
            return PlayerPrefs.GetInt(STORE_PRODUCT_KEY_PREFIX + storeProductID, 0) == 1;
        }

        /// <summary>
        /// Called by IAPHelper once the store confirms a purchase.
        /// </summary>
        public static void SetStoreProductPurchased(string storeProductID)
        {
            PlayerPrefs.SetInt(STORE_PRODUCT_KEY_PREFIX + storeProductID, 1);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// A key never set gives DateTime.MinValue, so any wait counted from it has already passed.
        /// </summary>
        public static DateTime GetDateTime(string key)
        {
            var text = PlayerPrefs.GetString(key, string.Empty);
            long ticks;
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out ticks))
            {
                return new DateTime(ticks, DateTimeKind.Local);
            }

            return DateTime.MinValue;
        }

        public static void SetDateTime(string key, DateTime value)
        {
            PlayerPrefs.SetString(key, value.Ticks.ToString(CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
        }

        public static void IncreaseCurrency(CurrencyType type, int amount)
        {
            PlayerPrefs.SetInt(CURRENCY_KEY_PREFIX + type, GetCurrency(type) + amount);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Products bought with gold are priced in gold, so only gold is checked.
        /// </summary>
        public static bool IsCurrencyPayble(int cost)
        {
            return GetCurrency(CurrencyType.GOLD) >= cost;
        }

        public static bool IsNCIAPProductPurchased(string productID)
        {
            return PlayerPrefs.GetInt(NCIAP_PRODUCT_KEY_PREFIX + productID, 0) == 1;
        }

        /// <summary>
        /// Null when no GDE item has this product ID as its key.
        /// </summary>
        public static NCIAPProductInfo GetNCIAPProductInfo(string productID)
        {
            Dictionary<string, object> data;
            GDEDataManager.Get(productID, out data);
            if (data == null)
            {
                return null;
            }

            int purchaseCost;
            data.TryGetInt(PURCHASE_COST_FIELD, out purchaseCost);
            return new NCIAPProductInfo() { productID = productID, purchaseCost = purchaseCost };
        }

        /// <summary>
        /// Pays the product's price in gold and marks it owned. False, with nothing changed, when
        /// the product is unknown or the gold is not enough.
        /// </summary>
        public static bool PurchaseNCIAPProduct(string productID)
        {
            var info = GetNCIAPProductInfo(productID);
            if (info == null || !IsCurrencyPayble(info.purchaseCost))
            {
                return false;
            }

            IncreaseCurrency(CurrencyType.GOLD, -info.purchaseCost);
            PlayerPrefs.SetInt(NCIAP_PRODUCT_KEY_PREFIX + productID, 1);
            PlayerPrefs.Save();
            return true;
        }

        private static int GetCurrency(CurrencyType type)
        {
            return PlayerPrefs.GetInt(CURRENCY_KEY_PREFIX + type, 0);
        }
    }
}
