// Stand-in for Unity IAP (namespace UnityEngine.Purchasing, the IStoreListener form): billing that
// answers unpaid. UnityPurchasing.Initialize reports OnInitialized with a controller holding the
// configured products (no pending purchases are replayed). Every purchase, of any product, ends in
// OnPurchaseFailed(product, PaymentDeclined); ProcessPurchase is never called.
// What answers a purchase is the store of the purchasing module (IStore). The stand-in has only the
// declining store; nothing here turns purchases paid.
// Callbacks come on the next frame, as the store answers later.
using System;
using System.Collections.Generic;
using System.Linq;
using PluginStandIns;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        ExistingPurchasePending,
        ProductUnavailable,
        SignatureInvalid,
        UserCancelled,
        PaymentDeclined,
        DuplicateTransaction,
        Unknown
    }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider { }

    /// <summary>The store side: answers one purchase of a configured product by calling the listener.</summary>
    public interface IStore
    {
        void Purchase(Product product, IStoreListener listener);
    }

    /// <summary>A purchasing module brings the store that answers purchases.</summary>
    public interface IPurchasingModule
    {
        IStore Store { get; }
    }

    public sealed class StandardPurchasingModule : IPurchasingModule
    {
        private static StandardPurchasingModule instance;

        private StandardPurchasingModule() { }

        public static StandardPurchasingModule Instance()
        {
            return instance ?? (instance = new StandardPurchasingModule());
        }

        /// <summary>The device's store: the declining one unless a test puts in its own.</summary>
        public IStore Store { get; set; } = new DecliningStore();
    }

    /// <summary>The stand-in's store: no payment is ever taken, so every purchase is declined.</summary>
    internal sealed class DecliningStore : IStore
    {
        public void Purchase(Product product, IStoreListener listener)
        {
            Debug.Log("Store: purchase of " + product.definition.id + " declined (no payment)");
            listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }
    }

    public sealed class ProductDefinition
    {
        public ProductDefinition(string id, string storeSpecificId, ProductType type)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
            this.type = type;
        }

        public string id { get; }
        public string storeSpecificId { get; }
        public ProductType type { get; }
    }

    public sealed class Product
    {
        public Product(ProductDefinition definition, bool availableToPurchase)
        {
            this.definition = definition;
            this.availableToPurchase = availableToPurchase;
        }

        public ProductDefinition definition { get; }
        public bool availableToPurchase { get; }
    }

    public sealed class ProductCollection
    {
        private readonly List<Product> products;

        internal ProductCollection(IEnumerable<Product> products) { this.products = products.ToList(); }

        public Product WithID(string id) { return products.FirstOrDefault(p => p.definition.id == id); }
    }

    public sealed class PurchaseEventArgs
    {
        public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }

        public Product purchasedProduct { get; }
    }

    public sealed class ConfigurationBuilder
    {
        internal readonly IPurchasingModule module;
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        private ConfigurationBuilder(IPurchasingModule module) { this.module = module; }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder(first);
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.RemoveAll(p => p.id == id);
            products.Add(new ProductDefinition(id, id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.products.Count == 0)
            {
                NextFrame.Post(() => listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable));
                return;
            }
            var controller = new StoreController(listener, builder.module.Store,
                builder.products.Select(d => new Product(d, true)));
            NextFrame.Post(() => listener.OnInitialized(controller, controller));
        }
    }

    internal sealed class StoreController : IStoreController, IExtensionProvider
    {
        private readonly IStoreListener listener;
        private readonly IStore store;

        internal StoreController(IStoreListener listener, IStore store, IEnumerable<Product> products)
        {
            this.listener = listener;
            this.store = store;
            this.products = new ProductCollection(products);
        }

        public ProductCollection products { get; }

        public void InitiatePurchase(Product product)
        {
            if (product == null) throw new ArgumentNullException(nameof(product));
            if (products.WithID(product.definition.id) != product)
                NextFrame.Post(() => listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable));
            else
                NextFrame.Post(() => store.Purchase(product, listener));
        }
    }
}
