// Stand-in for UnityEngine.Purchasing (Unity IAP): a store that answers every purchase as failed (unpaid) unless a test sets FakeStore.Pays.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }
    public enum PurchaseProcessingResult { Complete }
    public enum InitializationFailureReason { }

    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
        public string id { get; }
        public ProductType type { get; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition) { this.definition = definition; }
        public ProductDefinition definition { get; }
        public string receipt { get; internal set; }
    }

    public class ProductCollection
    {
        internal readonly List<Product> m_products = new List<Product>();
        public Product WithID(string id) { return m_products.Find(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
        public Product purchasedProduct { get; }
    }

    public interface IPurchasingModule { }
    public interface IExtensionProvider { }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId, string payload);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> m_products = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(IPurchasingModule module, params IPurchasingModule[] modules) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            m_products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            FakeStore store = new FakeStore(listener);
            foreach (ProductDefinition d in builder.m_products) store.products.m_products.Add(new Product(d));
            // OnInitialized is called at once, inside Initialize, where Unity IAP calls back
            // later.
            listener.OnInitialized(store, store);
        }
    }

    public class FakeStore : IStoreController, IExtensionProvider
    {
        static int s_transaction;
        readonly IStoreListener m_listener;

        public static bool Pays { get; set; }

        internal FakeStore(IStoreListener listener) { m_listener = listener; }
        public ProductCollection products { get; } = new ProductCollection();
        public void InitiatePurchase(string productId, string payload)
        {
            Product product = products.WithID(productId);
            if (product == null)
            {
                m_listener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable);
                return;
            }
            if (!Pays)
            {
                m_listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }
            // A fake receipt is built here. Its TransactionID counts up across all stores, so the
            // first paid purchase gives "T1". The Payload field holds the payload string passed
            // in, without escaping, where a real store would put its own receipt data there.
            product.receipt = "{\"Store\":\"fake\",\"TransactionID\":\"T" + (++s_transaction) + "\",\"Payload\":\"" + payload + "\"}";
            // The result of ProcessPurchase is ignored, so a purchase is never left pending as it
            // can be in Unity IAP.
            m_listener.ProcessPurchase(new PurchaseEventArgs(product));
        }
    }
}
