using UnityEngine;
using System.Collections;

using UnityEngine.Purchasing;

#region SA_Script
#if UNITY_ANDROID
using System;
#endif
#endregion

public class inapppurchase_and : MonoBehaviour, IStoreListener{
    

    #region Android_Inapp

    private IStoreController m_StoreController;
    private IExtensionProvider m_StoreExtensionProvider;

    private bool isReachnterNet;


    string[] Android_Consumable = {
                                    "bat_classic",
                                    "zc_destroyer",
                                    "zc_slugger",
                                    "ucan",
                                    "energy_biofuel",
                                    "energy_hyper",
                                    "energy_steamup",
                                    "zc.10k.cash",
                                    "zc.21k.cash",
                                    "zc.36k.cash",
                                    "zc.50k.cash",
                                    "zc.75k.cash",
                                    "zc.100.cash"
    };
    string[] Android_NonConsumable = {
                                       "remove_ads",
                                       "stadium_all"
                        };
    #endregion


    #region  Android Code

    #region call inapp

    public void load_Store_inapp(){
        if (m_StoreController == null) {
            InitializePurchasing ();
        }
    }

    #endregion
    #region InitializePurchasing

    public void InitializePurchasing(){
        if (IsInitialized()) {
            return;
        }

		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        //CONSUMABLE PURCHASE Products
        foreach (string product in Android_Consumable) {
            builder.AddProduct(product, ProductType.Consumable);
        }
        foreach (string product in Android_NonConsumable) {
            builder.AddProduct(product, ProductType.NonConsumable);
        }

        UnityPurchasing.Initialize(this, builder);
    }


    #endregion
    #region other

    private bool IsInitialized(){
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    //CHECK INAPPS
    public void BuyProductWithId(string id) {
        gameObject.SendMessage ("CheckConnection", id);
        
    }

    void BuyProductID(string productId){
        try {
            if (IsInitialized()) {
                Product product = m_StoreController.products.WithID(productId);
                if (product != null && product.availableToPurchase) {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    m_StoreController.InitiatePurchase(product);
                } else {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                    gameObject.GetComponent<sendValuestoGamecenter>().resetPurchase();
                }
            } else  {
                Debug.Log("BuyProductID FAIL. Not initialized.");
                gameObject.GetComponent<sendValuestoGamecenter>().resetPurchase();
            }
        } catch (Exception e) {
            Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
            gameObject.GetComponent<sendValuestoGamecenter>().resetPurchase();
        }
    }

    public void RestorePurchases(){
        if (!IsInitialized()) {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer) {
            Debug.Log("RestorePurchases started ...");

            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions((result) => {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        } else {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }
    #endregion

    #region IStoreListener

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions){
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error){
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args){
        Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'",args.purchasedProduct.definition.id));

        if (string.Equals(args.purchasedProduct.definition.id, "remove_ads", StringComparison.Ordinal)) {
            Debug.Log("added");
            PlayerPrefs.SetString (PlayerPrefs.GetString ("Profile_id") + "isAdsShow", "n");
        } else if (string.Equals(args.purchasedProduct.definition.id, "stadium_all", StringComparison.Ordinal)) {
            Debug.Log("added");
            PlayerPrefs.SetString ("isstadium_all", "y");
        }
        for(int i=0;i< Android_Consumable.Length;i++){
            if (string.Equals (args.purchasedProduct.definition.id, Android_Consumable [i], StringComparison.Ordinal)) {
                gameObject.GetComponent<sendValuestoGamecenter> ().unlockProduct ();
            } 
        }

        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",product.definition.storeSpecificId, failureReason));
        gameObject.GetComponent<sendValuestoGamecenter>().resetPurchase();
    }
    #endregion


    IEnumerator CheckConnection(string id){
        WWW www = new WWW("http://google.com");
        yield return www;
        if (((www.isDone) && (www.bytesDownloaded > 0))) {
            isReachnterNet = true;
        }


        if (isReachnterNet) {
            BuyProductID (id);   
        } else {
            gameObject.GetComponent<sendValuestoGamecenter>().resetPurchase();
            if (GameObject.Find ("buttonscripts")) {
                GameObject.Find ("buttonscripts").GetComponent<buyalortBox> ().noInternetPopup ();
            }
        }   
    }
    #endregion
}
