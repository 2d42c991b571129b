// Stand-in for Unity IAP (a billing service). Initialisation succeeds, one frame later, with the products it
// is given; every purchase answers unpaid (OnPurchaseFailed) unless StoreStandIn.Paid is set, which only
// test code does.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Static StoreStandIn state steers a fake store. Initialize copies each distinct product id
    /// from the builder into a Store, with its price from LocalizedPrices or null if none is set,
    /// and answers the listener on a deferred host callback. A purchase is recorded, then answered
    /// within the same call rather than later as in Unity IAP, and the Complete or Pending result
    /// of ProcessPurchase is ignored.
    /// </summary>
    public static class StoreStandIn
    {
        public static bool Paid;
        /// The store's localized price of each product id, as the store account would show it.
        public static readonly Dictionary<string, string> LocalizedPrices = new Dictionary<string, string>();
        /// Every purchase asked for, by product id.
        public static readonly List<string> Purchases = new List<string>();
    }

    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
    public enum PurchaseProcessingResult { Complete, Pending }

    public class ProductDefinition
    {
        public string id { get; }
        public string storeSpecificId => id;
        public ProductType type { get; }
        public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public ProductMetadata metadata { get; } = new ProductMetadata();
        public bool availableToPurchase => true;
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
        public Product WithStoreSpecificID(string id) => all.FirstOrDefault(p => p.definition.storeSpecificId == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        public PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store(listener);
            foreach (var d in builder.products.Where(d => store.products.WithID(d.id) == null))
            {
                var p = new Product { definition = d };
                StoreStandIn.LocalizedPrices.TryGetValue(d.id, out string price);
                p.metadata.localizedPriceString = price;
                store.products.all.Add(p);
            }
            EngineHost.Deferred.Enqueue(() =>
            {
                if (store.products.all.Count == 0) listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                else listener.OnInitialized(store, store);
            });
        }

        class Store : IStoreController, IExtensionProvider
        {
            readonly IStoreListener listener;
            public ProductCollection products { get; } = new ProductCollection();
            public Store(IStoreListener listener) { this.listener = listener; }

            public void InitiatePurchase(Product product)
            {
                StoreStandIn.Purchases.Add(product.definition.id);
                if (StoreStandIn.Paid) listener.ProcessPurchase(new PurchaseEventArgs(product));
                else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
