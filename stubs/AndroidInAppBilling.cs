// Stand-in for the Android in-app billing plugin (a billing service): no store and no payment. The store connects and
// lists the added products; a purchase answers unpaid, unless a test's own call sets `pays`.
using System;
using System.Collections.Generic;

public class SA_Singleton<T> where T : class, new () {
	static T one;

	public static T instance => one ??= new T ();
	public static T Instance => instance;
}

public class GooglePurchaseTemplate {
	public string SKU;
}

public class GoogleProductTemplate {
	public string Title;
}

public class BillingInventory {
	public readonly List<GoogleProductTemplate> Products = new List<GoogleProductTemplate> ();
}

public class BillingResult {
	public readonly bool isSuccess;
	public readonly int response;
	public readonly string message;
	public readonly GooglePurchaseTemplate purchase;

	public BillingResult (bool isSuccess, int response, string message, string SKU = null) {
		this.isSuccess = isSuccess;
		this.response = response;
		this.message = message;
		this.purchase = new GooglePurchaseTemplate { SKU = SKU };
	}
}

public class AndroidInAppPurchaseManager {
	public static event Action<BillingResult> ActionBillingSetupFinished, ActionRetrieveProducsFinished, ActionProductPurchased, ActionProductConsumed;

	// set by a test's own call only: purchases are then taken as paid
	public static bool pays;

	readonly List<string> products = new List<string> ();
	readonly HashSet<string> owned = new HashSet<string> ();
	public readonly BillingInventory Inventory = new BillingInventory ();

	public void AddProduct (string SKU) => this.products.Add (SKU);

	public void LoadStore () => ActionBillingSetupFinished?.Invoke (new BillingResult (true, 0, "billing stand-in connected"));

	public void RetrieveProducDetails () {
		this.products.ForEach (sku => this.Inventory.Products.Add (new GoogleProductTemplate { Title = sku }));
		ActionRetrieveProducsFinished?.Invoke (new BillingResult (true, 0, "products listed"));
	}

	public void Purchase (string SKU) {
		if (pays) {
			this.owned.Add (SKU);
			ActionProductPurchased?.Invoke (new BillingResult (true, 0, "paid", SKU));
		} else {
			ActionProductPurchased?.Invoke (new BillingResult (false, 1, "unpaid: the billing stand-in takes no payment", SKU));
		}
	}

	public void Consume (string SKU) {
		bool wasOwned = this.owned.Remove (SKU);
		ActionProductConsumed?.Invoke (new BillingResult (wasOwned, wasOwned ? 0 : 8, wasOwned ? "consumed" : "not owned", SKU));
	}
}
