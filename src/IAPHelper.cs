using UnityEngine;
using UnityEngine.Purchasing;
using uFrame.Json;
using uFrame.Kernel;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// The game's side of the billing store. Making one connects it to the store; the rest is
    /// reached statically once the store has answered.
    /// </summary>
    public class IAPHelper : IStoreListener
    {
        /// <summary>
        /// Published on the event aggregator when the store confirms a paid purchase.
        /// </summary>
        public struct PurchasedStorePackageProductEvent : IJSonSerializable
        {
            private string _storeProductID;

            public string storeProductID
            {
                get { return _storeProductID;  }
                set { _storeProductID = value;  }
            }


            public string Serialize()
            {
                JSONClass jsonClass = new JSONClass();

                jsonClass.Add("storeProductID", new JSONData(storeProductID));

                return jsonClass.ToString();
            }

            public void Deserialize(string json)
            {
                var jsonNode = JSON.Parse(json);

                if (jsonNode["storeProductID"] != null)
                {
                    storeProductID = jsonNode["storeProductID"].AsString;
                }

            }
        }

        /// <summary>
        /// Set when the store answers that it is ready.
        /// </summary>
        private static IStoreController _storeController;

        public IAPHelper()
        {
            UnityPurchasing.Initialize(this);
        }

        public static bool IsInitialized()
        {
            return _storeController != null;
        }

        /// <summary>
        /// Null when the store is not ready or does not list the product.
        /// </summary>
        public static Product GetProduct(string productID)
        {
            return IsInitialized() ? _storeController.products.WithID(productID) : null;
        }

        /// <summary>
        /// The price as the store shows it, with its currency sign; empty for an unknown product.
        /// </summary>
        public static string GetPriceText(string productID)
        {
            var product = GetProduct(productID);
            return product != null ? product.metadata.localizedPriceString : string.Empty;
        }

        /// <summary>
        /// Asks the store to sell the product. Only a paid purchase records it and publishes
        /// PurchasedStorePackageProductEvent.
        /// </summary>
        public static void BuyProduct(string productID)
        {
            if (!IsInitialized())
            {
                Debug.LogError("IAPHelper is not initialized. productID : " + productID);
                return;
            }

            _storeController.InitiatePurchase(productID);
        }

        void IStoreListener.OnInitialized(IStoreController controller)
        {
            _storeController = controller;
        }

        void IStoreListener.OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.LogError("IAPHelper initialization failed : " + error);
        }

        void IStoreListener.ProcessPurchase(Product product)
        {
            var storeProductID = product.definition.id;
            EncryptedStorage.SetStoreProductPurchased(storeProductID);
            uFrameKernel.EventAggregator.Publish(new PurchasedStorePackageProductEvent() { storeProductID = storeProductID });
        }

        void IStoreListener.OnPurchaseFailed(Product product, PurchaseFailureReason reason)
        {
            Debug.LogWarning(string.Format("Purchase failed. productID : {0}, reason : {1}", product != null ? product.definition.id : "unknown", reason));
        }
    }
}
