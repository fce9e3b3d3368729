/*
 * Wraps the Android in-app purchase manager for six coin packs. init registers the product IDs and
 * event handlers and loads the store once. The billing setup callback then requests product
 * details, and a successful retrieval sets isInited. A purchase started with purchase reaches
 * OnProductPurchased, which consumes the same SKU. The consume callback then adds that pack's
 * points to the saved "gamePoints", sets "no_ads" and refreshes the score display. The "log"
 * preference records the last setup stage reached.
 */
using UnityEngine;

public class InappController : MonoBehaviour {

    /// <summary>
    /// Product IDs registered with the store and matched against purchase SKUs in the handlers;
    /// onCoinsItemClick maps shop rows 0 to 5 onto item1 to item6.
    /// </summary>
    public const string ITEM1 = "item1";
    public const string ITEM2 = "item2";
    public const string ITEM3 = "item3";
    public const string ITEM4 = "item4";
    public const string ITEM5 = "item5";
    public const string ITEM6 = "item6";

    /// <summary>
    /// Guards init so products and handlers are registered once per run, even if a MainController
    /// awakes again; static fields persist across scene loads.
    /// </summary>
    private static bool ListnersAdded = false;
    /// <summary>
    /// Becomes true only after product details load successfully; read through isInited.
    /// </summary>
    private static bool _isInited = false;

    public static void init() {
        if (InappController.ListnersAdded) {
            return;
        }
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(ITEM1);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(ITEM2);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(ITEM3);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(ITEM4);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(ITEM5);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(ITEM6);

        // These are static event subscriptions; without the ListnersAdded guard, a second init
        // would add the handlers again and each purchase would be consumed and credited twice.
        AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
        AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
        AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;

        // Stages written to "log" run "init", then "connected", then "loaded".
        PlayerPrefs.SetString("log", "init");
        SA_Singleton<AndroidInAppPurchaseManager>.Instance.LoadStore();
        // Set last, so the early return only skips once the whole registration has run.
        InappController.ListnersAdded = true;
    }

    /// <summary>
    /// The outcome arrives through the ActionProductPurchased event, handled by OnProductPurchased.
    /// </summary>
    public static void purchase(string SKU) {
        SA_Singleton<AndroidInAppPurchaseManager>.Instance.Purchase(SKU);
    }

    /// <summary>
    /// Consuming lets the same SKU be bought again; the outcome arrives in OnProductConsumed, which
    /// grants the points.
    /// </summary>
    public static void consume(string SKU) {
        SA_Singleton<AndroidInAppPurchaseManager>.Instance.Consume(SKU);
    }

    public static bool isInited {
        get {
            return InappController._isInited;
        }
    }

    /// <summary>
    /// An SKU outside the six IDs falls through the switch and is neither consumed nor credited.
    /// </summary>
    private static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase) {
        //now we need to consume our producteverytime user purchases it
        switch (purchase.SKU) {
        case InappController.ITEM1:
            consume(InappController.ITEM1);
            break;
        case InappController.ITEM2:
            consume(InappController.ITEM2);
            break;
        case InappController.ITEM3:
            consume(InappController.ITEM3);
            break;
        case InappController.ITEM4:
            consume(InappController.ITEM4);
            break;
        case InappController.ITEM5:
            consume(InappController.ITEM5);
            break;
        case InappController.ITEM6:
            consume(InappController.ITEM6);
            break;
        }
    }
    /// <summary>
    /// Refreshes the score display only if an object named "Bar" exists in the current scene.
    /// </summary>
    private static void updateScore() {
        GameObject bar = GameObject.Find("Bar");
        if (bar != null) {
            BarController barController = bar.GetComponent<BarController>();
            barController.updateScore();
        }
    }
    /// <summary>
    /// Points are granted here, on successful consumption, not at purchase. Example: with 120 saved
    /// points, a consumed item3 raises "gamePoints" to 2620. Every pack also sets "no_ads" to 1.
    /// </summary>
    private static void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase) {
        int gamePoints;
        switch (purchase.SKU) {
        case InappController.ITEM1:
            gamePoints = PlayerPrefs.GetInt("gamePoints", 0);
            PlayerPrefs.SetInt("gamePoints", gamePoints + 400);
            PlayerPrefs.SetInt("no_ads", 1);
            updateScore();
            break;
        case InappController.ITEM2:
            gamePoints = PlayerPrefs.GetInt("gamePoints", 0);
            PlayerPrefs.SetInt("gamePoints", gamePoints + 1000);
            PlayerPrefs.SetInt("no_ads", 1);
            updateScore();
            break;
        case InappController.ITEM3:
            gamePoints = PlayerPrefs.GetInt("gamePoints", 0);
            PlayerPrefs.SetInt("gamePoints", gamePoints + 2500);
            PlayerPrefs.SetInt("no_ads", 1);
            updateScore();
            break;
        case InappController.ITEM4:
            gamePoints = PlayerPrefs.GetInt("gamePoints", 0);
            PlayerPrefs.SetInt("gamePoints", gamePoints + 7000);
            PlayerPrefs.SetInt("no_ads", 1);
            updateScore();
            break;
        case InappController.ITEM5:
            gamePoints = PlayerPrefs.GetInt("gamePoints", 0);
            PlayerPrefs.SetInt("gamePoints", gamePoints + 15000);
            PlayerPrefs.SetInt("no_ads", 1);
            updateScore();
            break;
        case InappController.ITEM6:
            gamePoints = PlayerPrefs.GetInt("gamePoints", 0);
            PlayerPrefs.SetInt("gamePoints", gamePoints + 35000);
            PlayerPrefs.SetInt("no_ads", 1);
            updateScore();
            break;
        }
    }

    /// <summary>
    /// A failed purchase is only logged; nothing is consumed or credited.
    /// </summary>
    private static void OnProductPurchased(BillingResult result) {
        if (result.isSuccess) {
            OnProcessingPurchasedProduct(result.purchase);
        }

        Debug.Log("Purchased Responce: " + result.response.ToString() + " " + result.message);
    }

    private static void OnProductConsumed(BillingResult result) {
        if (result.isSuccess) {
            OnProcessingConsumeProduct(result.purchase);
        }

        Debug.Log("Cousume Responce: " + result.response.ToString() + " " + result.message);
    }

    /// <summary>
    /// Unsubscribes itself so setup handling runs once. On success it subscribes to product
    /// retrieval before requesting details, so the result event has a handler. "connected" is
    /// logged even when setup failed.
    /// </summary>
    private static void OnBillingConnected(BillingResult result) {
        PlayerPrefs.SetString("log", "connected");
        AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;
        if (result.isSuccess) {
            //Lets load inventory
            AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
            SA_Singleton<AndroidInAppPurchaseManager>.Instance.RetrieveProducDetails();
        }

        Debug.Log("Connection Responce: " + result.response.ToString() + " " + result.message);
    }
    /// <summary>
    /// On failure _isInited stays false, so MainController never enables the shop button.
    /// </summary>
    private static void OnRetrieveProductsFinised(BillingResult result) {
        PlayerPrefs.SetString("log", "loaded");
        AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;

        if (result.isSuccess) {
            UpdateStoreData();

            _isInited = true;
        }
    }
    /// <summary>
    /// Only logs each loaded product's title; no store data is kept here.
    /// </summary>
    private static void UpdateStoreData() {
        foreach (GoogleProductTemplate template in SA_Singleton<AndroidInAppPurchaseManager>.instance.Inventory.Products) {
            Debug.Log("Loaded product: " + template.Title);
        }
    }

}
