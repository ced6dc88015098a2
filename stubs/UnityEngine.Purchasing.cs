// Stand-in for Unity IAP (namespaces UnityEngine.Purchasing, .Extension and .Security), the store the
// game sells its crystals through. There is no store here: Initialize hands the listener a controller
// that lists the products the builder was given (priced as Unity's own fake store prices them), and
// every purchase is answered unpaid (OnPurchaseFailed, PaymentDeclined). Only a test's own call,
// UnityPurchasing.PayNext(), makes the next purchase paid: it then goes to ProcessPurchase with a
// receipt. The receipt validator refuses every receipt (IAPSecurityException): it holds no keys.
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule { }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public enum PurchaseProcessingResult { Complete, Pending }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension { }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RegisterPurchaseDeferredListener(Action<Product> callback);
    }

    public interface IStoreConfiguration { }

    public interface IGooglePlayConfiguration : IStoreConfiguration
    {
        void SetPublicKey(string key);
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
        public ProductType type { get; internal set; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public ProductMetadata metadata { get; internal set; }
        public string receipt { get; internal set; }
    }

    public class ProductCollection
    {
        public Product[] all { get; internal set; }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        class GooglePlayConfiguration : IGooglePlayConfiguration
        {
            public string publicKey;
            public void SetPublicKey(string key) { publicKey = key; }
        }

        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        readonly GooglePlayConfiguration googlePlay = new GooglePlayConfiguration();

        /// <summary>
        /// Both arguments are ignored in this stub, and the builder holds only the products added
        /// to it; in Unity IAP the modules given here supply the stores and their configurations.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition { id = id, type = type });
            return this;
        }

        public T Configure<T>() where T : IStoreConfiguration { return googlePlay is T config ? config : default(T); }
    }

    public static class UnityPurchasing
    {
        class AppleExtensions : IAppleExtensions
        {
            public Action<Product> deferred;
            public void RegisterPurchaseDeferredListener(Action<Product> callback) { deferred = callback; }
        }

        class Extensions : IExtensionProvider
        {
            readonly AppleExtensions apple = new AppleExtensions();
            public T GetExtension<T>() where T : IStoreExtension { return apple is T extension ? extension : default(T); }
        }

        class Controller : IStoreController
        {
            public IStoreListener listener;
            public ProductCollection products { get; set; }

            public void InitiatePurchase(Product product)
            {
                bool paid = payNext;
                payNext = false;
                Console.WriteLine("InitiatePurchase " + product.definition.id + ": " + (paid ? "paid" : "unpaid"));
                if (!paid) { listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined); return; }
                // The Payload is left empty here, whereas a Google Play receipt from Unity IAP
                // carries the store's signed purchase data there; the TransactionID counts up from
                // 1 over the whole run, since Initialize does not reset it.
                product.receipt = "{\"Store\":\"GooglePlay\",\"TransactionID\":\"" + (++transactions) + "\",\"Payload\":\"\"}";
                // The PurchaseProcessingResult that ProcessPurchase returns is ignored in this
                // stub; in Unity IAP, Pending keeps the transaction open until
                // ConfirmPendingPurchase is called.
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            }
        }

        static bool payNext;
        static int transactions;

        /// <summary>A test's own call: the next purchase is paid.</summary>
        public static void PayNext() { payNext = true; }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            // OnInitialized is called before Initialize returns, and OnInitializeFailed never is;
            // in Unity IAP initialization answers later, once the store has replied, and it can
            // fail.
            payNext = false;
            var all = new List<Product>();
            foreach (ProductDefinition d in builder.products)
                all.Add(new Product { definition = d, metadata = new ProductMetadata { localizedPriceString = "$0.01" } });
            listener.OnInitialized(new Controller { listener = listener, products = new ProductCollection { all = all.ToArray() } }, new Extensions());
        }
    }
}

namespace UnityEngine.Purchasing.Security
{
    public interface IPurchaseReceipt
    {
        string productID { get; }
        DateTime purchaseDate { get; }
        string transactionID { get; }
    }

    public class GooglePlayReceipt : IPurchaseReceipt
    {
        public string productID { get; internal set; }
        public DateTime purchaseDate { get; internal set; }
        public string transactionID { get; internal set; }
        public int purchaseState { get; internal set; }
        public string purchaseToken { get; internal set; }
    }

    public class AppleInAppPurchaseReceipt : IPurchaseReceipt
    {
        public string productID { get; internal set; }
        public DateTime purchaseDate { get; internal set; }
        public string transactionID { get; internal set; }
        public string originalTransactionIdentifier { get; internal set; }
        public DateTime cancellationDate { get; internal set; }
        public int quantity { get; internal set; }
    }

    public class IAPSecurityException : Exception { }

    /// <summary>The keys Unity's obfuscator writes into the project for the app: none here.</summary>
    public static class GooglePlayTangle
    {
        public static byte[] Data() { return new byte[0]; }
    }

    public static class AppleTangle
    {
        public static byte[] Data() { return new byte[0]; }
    }

    public class CrossPlatformValidator
    {
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId) { }

        /// <summary>No receipt can be checked without the store's keys: every one is refused.</summary>
        public IPurchaseReceipt[] Validate(string receipt) { throw new IAPSecurityException(); }
    }
}
