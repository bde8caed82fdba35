using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections;
using System.Collections.Generic;

#if UNITY_ANDROID

public class sendValuestoGamecenter : MonoBehaviour {

    GameObject responceObj;

    bool isInitSuccess = false;
    string[] inapp_ids ={
                            "bat_classic",
                            "zc_destroyer",
                            "zc_slugger",
                            "ucan",
                            "energy_hyper",
                            "energy_steamup",
                            "energy_biofuel",
                            "zc.10k.cash",
                            "zc.21k.cash",
                            "zc.50k.cash",
                            "zc.100.cash",
                            "zc.75k.cash",
                            "zc.36k.cash"
                       

    };
    string[] inapp_ids_for_purchase = {
                                        "kids2", 
                                        "kids3", 
                                        "kids4",
                                        "ucan0",
                                        "ucan1","ucan2","ucan3",
                                        "cash0","cash1","cash2","cash3","cash4","cash5"
                                       
    };

    IEnumerator gamecenterStart(){
        
        Time.timeScale = 1;
        yield return new WaitForSeconds (0);
        GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
        SA_Singleton<GooglePlayConnection>.Instance.Connect();
        yield return new WaitForSeconds (0.3f);
        gameObject.GetComponent<inapppurchase_and> ().load_Store_inapp ();
    }
    private void ActionConnectionResultReceived (GooglePlayConnectionResult result) {
        if(result.IsSuccess) {
            Debug.Log("Connected!");
            isInitSuccess = true;
        } else {
            isInitSuccess = false;
            Debug.Log("Cnnection failed with code: " + result.code.ToString() );
        }
    }

    public void SubmitAchievement(string id){
        if (isInitSuccess) {
            SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById(id);
        }
    }
    public void ShowAchievement(){
        SA_Singleton<GooglePlayManager>.Instance.ShowAchievementsUI();
    }

    public void SubmitLeaderboard(int score){
        SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById("LEADERBOARD_ID_PLACEHOLDER", score);
    }
    public void SubmitLeaderboard_Total(int score){
        SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById("LEADERBOARD_TOTAL_ID_PLACEHOLDER", score);
        gameObject.GetComponent<FBScript> ().SubmitScore (score);
    }
    public void ShowLeaderboard(){
        SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
    }

    #region InApps
    public void buySuccessObj(GameObject Obj){
        if(Obj){
            responceObj = Obj;
        }
    }
    public void buy_item(string item_id){
        for(int i=0;i< inapp_ids_for_purchase.Length;i++){
            if (item_id == inapp_ids_for_purchase[i]) {
                responceObj.SendMessage ("inapp_pannel", true);
                gameObject.GetComponent<inapppurchase_and> ().BuyProductWithId (inapp_ids[i]);
                break;
            }
        }
    }
    public void unlockProduct(){
        responceObj.SendMessage ("buySuccessObj");
        responceObj.SendMessage ("inapp_pannel", false);
    }
    public void resetPurchase(){
        if(responceObj){
            responceObj.SendMessage ("inapp_pannel", false);
        }
    }
    #endregion

    public void shareImage (Texture2D img){
        gameObject.GetComponent<FBScript> ().Shareplayer ();
    }

    #region Other
    public void RateMe(){
        Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cricketgame&hl=en");
    }
    #endregion
}
#endif
