// Stand-in of Unity IAP (UnityEngine.Purchasing), a billing service: it initialises at once with
// the products it was given, with no price of its own, and answers every purchase unpaid
// (declined). Only the tests may make it approve (approve is internal, visible to tests/ alone).
using System;
using System.Collections.Generic;
using System.Linq;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable }
	public enum PurchaseProcessingResult { Complete }
	public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }

	public interface IExtensionProvider { }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(string productId);
	}

	public class ProductDefinition
	{
		public string id { get; }
		internal ProductDefinition(string id) { this.id = id; }
	}

	public class ProductMetadata
	{
		/// <summary>
		/// The price string is always empty here. In Unity IAP it holds the store's localized price
		/// once the store has initialised.
		/// </summary>
		public string localizedPriceString { get; } = "";
	}

	public class Product
	{
		public ProductDefinition definition { get; }
		public ProductMetadata metadata { get; } = new ProductMetadata();
		internal Product(ProductDefinition definition) { this.definition = definition; }
	}

	public class ProductCollection
	{
		internal readonly List<Product> all = new List<Product>();
		public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; }
		internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
		public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();
		/// <summary>
		/// The product type is ignored here. Unity IAP keeps it on the ProductDefinition.
		/// </summary>
		public ConfigurationBuilder AddProduct(string id, ProductType type) { products.Add(new ProductDefinition(id)); return this; }
	}

	public static class UnityPurchasing
	{
		/// <summary>Set by tests alone: whether the store takes the payment. Unset, every purchase is declined.</summary>
		internal static Func<string, bool> approve;

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var store = new Store(listener);
			store.products.all.AddRange(builder.products.Select(d => new Product(d)));
			// OnInitialized is called at once with null extensions. In Unity IAP, initialisation
			// finishes later and passes a real extension provider.
			listener.OnInitialized(store, null);
		}

		class Store : IStoreController
		{
			readonly IStoreListener listener;
			public ProductCollection products { get; } = new ProductCollection();
			public Store(IStoreListener listener) { this.listener = listener; }

			public void InitiatePurchase(string productId)
			{
				var product = products.WithID(productId);
				if (product == null) listener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable);
				else if (approve != null && approve(productId)) listener.ProcessPurchase(new PurchaseEventArgs(product));
				else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}
		}
	}
}
