using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#if UNITY_ANDROID
public class social_connection_googleplay : MonoBehaviour {
    const string Bat_GIFT_ID = "Bat";

    public GameObject[] avatar;
    public Text[] Name;
    public GameObject[] profile;

    public GameObject[] avatar_noti;
    public Text[] msg_noti;
    public GameObject[] _noti;
    public Texture2D batIcon;

    void Start(){
        if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED){
            GooglePlayManager.ActionFriendsListLoaded += OnFriendListLoaded;
            SA_Singleton<GooglePlayManager>.instance.LoadFriends();
        }else{
            gameObject.SetActive (false);
        }
    }

    private void OnFriendListLoaded(GooglePlayResult result) {
        GooglePlayManager.ActionFriendsListLoaded -= OnFriendListLoaded;
        SA_StatusBar.text = "Load Friends Result:  " + result.Response.ToString();

        int i = 0;
        for (i = 0; i < 3; i++) {
            profile [i].SetActive (false);
        }
        i = 0;
        foreach(string FrdID in SA_Singleton<GooglePlayManager>.instance.friendsList) {
            GooglePlayerTemplate player =  SA_Singleton<GooglePlayManager>.instance.GetPlayerById(FrdID);
            if(player != null) {
                profile [i].SetActive (true);
                Name [i].text = player.name;
                if(player.hasIconImage && player.icon != null) {
                    avatar[i].gameObject.GetComponent<Renderer>().material.mainTexture = player.icon;
                }
            }
            i++;
            if (i >= avatar.Length) {
                break;
            }
        }
    }

    public void SendGiftRequest_bat(){
        SA_Singleton<GooglePlayManager>.Instance.SendGiftRequest(GPGameRequestType.TYPE_GIFT, 1, batIcon, "Here is some pie", Bat_GIFT_ID);
    }
    public void askGiftRequest_bat(){
        SA_Singleton<GooglePlayManager>.Instance.SendGiftRequest(GPGameRequestType.TYPE_WISH, 1, batIcon, "Here is some pie", Bat_GIFT_ID);
    }

    public void loadPendingRequest(){
        GooglePlayManager.ActionPendingGameRequestsDetected -= OnPendingGiftsDetected;
        GooglePlayManager.ActionPendingGameRequestsDetected += OnPendingGiftsDetected;
    }
    void OnDestroy(){
        GooglePlayManager.ActionPendingGameRequestsDetected -= OnPendingGiftsDetected;
    }
    private void OnPendingGiftsDetected (List<GPGameRequest> gifts){
        AndroidDialog dialog = AndroidDialog.Create ("Pending Gifts Detected", "You got few gifts from your friends, do you whant to take a look?");
        dialog.ActionComplete += OnPromtGiftDialogClose;
    }

    private void OnPromtGiftDialogClose (AndroidDialogResult res){
        switch(res) {
        case AndroidDialogResult.YES:
                SA_Singleton<GooglePlayManager>.Instance.ShowRequestsAccepDialog();
            break;
        }
    }

    private void OnGameRequestAccepted (List<GPGameRequest> gifts){
        foreach(GPGameRequest g in gifts) {
            AN_PoupsProxy.showMessage("Gfit Accepted", g.playload + " is excepted");
        }
    }
}
#endif
