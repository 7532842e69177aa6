/*
 * Connects the game to Unity IAP. At Start it registers every In_App_items entry by type.
 * Purchases then flow from BuyItem through the store controller and return in ProcessPurchase,
 * which credits coins or the remove-ads flag in PlayerPrefs. The controller and extension provider
 * arrive asynchronously in OnInitialized, and every buy or restore is refused until both are set.
 */
using UnityEngine;
using System; // for StringComparison
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.Purchasing.Extension;




public class InAppPurchases : MonoBehaviour, IStoreListener
{
    private static InAppPurchases instance;
    public GameObject RemoveAds;
    public InAppItem[] In_App_items;

    #region com.dratanor.Scifi.half.bike.parking
    /// <summary>
    /// ProcessPurchase compares each catalog id against these to pick the reward.
    /// </summary>
    public static string SKU_PURCHASE_CONSUMABLE_COINS_500 = "com.dratanor.Scifi.half.bike.parking.500coins";
    public static string SKU_PURCHASE_CONSUMABLE_COINS_1500 = "com.dratanor.Scifi.half.bike.parking.1500coins";
    public static string SKU_PURCHASE_CONSUMABLE_COINS_2500 = "com.dratanor.Scifi.half.bike.parking.2500coins";
    public static string SKU_PURCHASE_NONCONSUMABLE_COINS_REMOVEADS = "com.dratanor.Scifi.half.bike.parking.removeads";
    #endregion

    public static InAppPurchases Instance
    {
        get
        {
            if (instance == null)
            {
                // Lazily found in the scene; null if no such component exists.
                instance = FindObjectOfType(typeof(InAppPurchases)) as InAppPurchases;
            }
            return instance;
        }
    }
      void Start()
    {

        // Seeds the remove-ads flag at 0 so it exists before any purchase; _GameManager names the
        // same key.
        if (!PlayerPrefs.HasKey("RemoveAds"))
        {
            PlayerPrefs.SetInt("RemoveAds", 0);
        }

        // The static controller outlives scene reloads, so a later instance skips initialising
        // again.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
       

    }
  
    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }

        // The builder collects product definitions; Initialize answers later through OnInitialized
        // or OnInitializeFailed on this listener.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        for (int i = 0; i < In_App_items.Length; i++)
        {

            // IAP_ID becomes the registered product id, which ProcessPurchase later matches
            // against the purchased product.
            if (In_App_items[i].Type == InAppItem.IAP_Type.Consumable)
            {
                Debug.Log("consumable : " + In_App_items[i].IAP_ID);
                builder.AddProduct(In_App_items[i].IAP_ID, ProductType.Consumable);
            }
            else if (In_App_items[i].Type == InAppItem.IAP_Type.Non_Consumable)
            {
                Debug.Log("non-consumable : " + In_App_items[i].IAP_ID);
                builder.AddProduct(In_App_items[i].IAP_ID, ProductType.NonConsumable);
            }
            else if (In_App_items[i].Type == InAppItem.IAP_Type.Subscription)
            {
                Debug.Log("subscription : " + In_App_items[i].IAP_ID);
                builder.AddProduct(In_App_items[i].IAP_ID, ProductType.Subscription);
            }

        }


        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Both references are required; one without the other counts as not ready.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    /// <summary>
    /// Static so they are shared by every instance and outlive a scene change.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;
    

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {


        Debug.Log("OnInitialized: PASS");

        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;


    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        for (int i = 0; i < In_App_items.Length; i++)
        {



            // Ordinal comparison: ids must match exactly, including case.
            if (String.Equals(args.purchasedProduct.definition.id, In_App_items[i].IAP_ID, StringComparison.Ordinal))
            {
                Debug.Log("*** Purchased + + + + + +  + : " + In_App_items[i].IAP_Title);
                Debug.Log("***  + + + + + +  + : " + args.purchasedProduct.definition.id);



                #region com.dratanor.Scifi.half.bike.parking
                if (In_App_items[i].IAP_ID == SKU_PURCHASE_CONSUMABLE_COINS_500)
                {
                    // Coins are written under the same key _DataManager.Coins reads, so the new
                    // balance shows there directly.
                    PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") + 500);
                }
                if (In_App_items[i].IAP_ID == SKU_PURCHASE_CONSUMABLE_COINS_1500)
                {
                    PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") + 1500);
                }
                if (In_App_items[i].IAP_ID == SKU_PURCHASE_CONSUMABLE_COINS_2500)
                {
                    PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") + 2500);
                }
                if (In_App_items[i].IAP_ID == SKU_PURCHASE_NONCONSUMABLE_COINS_REMOVEADS)
                {
                    // Sets the flag to 1 instead of adding, so repeat or restored deliveries leave
                    // it unchanged.
                    PlayerPrefs.SetInt("RemoveAds", 1);
                }

                #endregion

                PlayerPrefs.Save();

            }
            else
            {
                Debug.Log(string.Format("Purchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }

        }

        PlayerPrefs.Save();
        // Complete tells Unity IAP the reward has been granted and the transaction can be
        // finished.
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// Logs the store-specific id, which can differ from the catalog id used elsewhere.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

    /// <summary>
    /// Initialisation failure leaves both store references null, so every buy and restore call is
    /// refused.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }



    void BuyProductID(string productId)
    {

        if (IsInitialized())
        {
            // WithID yields null for an id that was not registered during initialisation.
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // Asynchronous: the outcome arrives in ProcessPurchase or OnPurchaseFailed.
                m_StoreController.InitiatePurchase(product);
            }

            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }

        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }

    }

    /// <summary>
    /// itemNo indexes In_App_items, so UI buttons pass the catalog position, not a product id.
    /// </summary>
    public void BuyItem(int itemNo)
    {
        Debug.Log(In_App_items[itemNo].IAP_ID);
        BuyProductID(In_App_items[itemNo].IAP_ID);

    }

    public void Update()
    {
    }
    public void RestorePurchases()
    {

        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }



        // Only iPhone and macOS players restore here; restored transactions come back through
        // ProcessPurchase.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions((result) =>
            {
                
                // result is the success flag of the request; restored items arrive separately via
                // ProcessPurchase.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }

    }
}
