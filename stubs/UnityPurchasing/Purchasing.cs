// Stand-in for Unity IAP (UnityEngine.Purchasing), written from this project's calls.
// The store is the host's: it lists the products and their prices. No payment can be made here,
// so every purchase fails as unpaid unless a test's own call sets StandInStore.PayPurchases.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public string id { get; }

        internal ProductDefinition(string id)
        {
            this.id = id;
        }
    }

    public class ProductMetadata
    {
        /// <summary>The price as a number in the store's currency.</summary>
        public decimal localizedPrice { get; }

        /// <summary>The price as the store shows it, with its currency sign.</summary>
        public string localizedPriceString { get; }

        internal ProductMetadata(decimal localizedPrice, string localizedPriceString)
        {
            this.localizedPrice = localizedPrice;
            this.localizedPriceString = localizedPriceString;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; }

        /// <summary>True once the store has been paid for this product.</summary>
        public bool hasReceipt { get; internal set; }

        internal Product(string id, decimal price, string priceText)
        {
            definition = new ProductDefinition(id);
            metadata = new ProductMetadata(price, priceText);
        }
    }

    public enum InitializationFailureReason
    {
        /// <summary>The store lists no products.</summary>
        NoProductsAvailable,
    }

    public enum PurchaseFailureReason
    {
        /// <summary>The payment was not made.</summary>
        PaymentDeclined,
        /// <summary>The store does not list the product.</summary>
        ProductUnavailable,
    }

    /// <summary>Hears the store's answers.</summary>
    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller);
        void OnInitializeFailed(InitializationFailureReason error);
        /// <summary>A paid purchase; product.hasReceipt is already true.</summary>
        void ProcessPurchase(Product product);
        /// <summary>A purchase that was not paid; product is null when the store does not list the id.</summary>
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    /// <summary>The store once initialized: its products, and purchases.</summary>
    public interface IStoreController
    {
        ProductCollection products { get; }

        /// <summary>Asks the store to sell the product; the answer goes to the listener at once.</summary>
        void InitiatePurchase(string productId);
    }

    public class ProductCollection
    {
        /// <summary>The product with this id, or null when the store does not list it.</summary>
        public Product WithID(string id) => StandInStore.Find(id);
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Connects the listener to the store: OnInitialized when the store lists products,
        /// otherwise OnInitializeFailed(NoProductsAvailable). Answers at once.
        /// </summary>
        public static void Initialize(IStoreListener listener)
        {
            if (StandInStore.products.Count == 0)
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
            else
                listener.OnInitialized(new StandInStore.Controller(listener));
        }
    }

    /// <summary>The host's side of the store: the products on sale and the payment switch.</summary>
    public static class StandInStore
    {
        internal static readonly Dictionary<string, Product> products = new Dictionary<string, Product>();

        /// <summary>
        /// When true, purchases are paid. Off by default; only a test's own call turns it on, so
        /// the program itself never gets a paid purchase.
        /// </summary>
        public static bool PayPurchases { get; set; }

        /// <summary>Lists a product (or replaces the one with that id).</summary>
        public static void AddProduct(string id, decimal price, string priceText) =>
            products[id] = new Product(id, price, priceText);

        /// <summary>Removes every product and turns payment off (for tests).</summary>
        public static void Reset()
        {
            products.Clear();
            PayPurchases = false;
        }

        internal static Product Find(string id) =>
            id != null && products.TryGetValue(id, out var product) ? product : null;

        internal sealed class Controller : IStoreController
        {
            private readonly IStoreListener listener;

            public ProductCollection products { get; } = new ProductCollection();

            public Controller(IStoreListener listener)
            {
                this.listener = listener;
            }

            public void InitiatePurchase(string productId)
            {
                var product = Find(productId);
                if (product == null)
                {
                    listener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable);
                }
                else if (!PayPurchases)
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
                else
                {
                    product.hasReceipt = true;
                    listener.ProcessPurchase(product);
                }
            }
        }
    }
}
