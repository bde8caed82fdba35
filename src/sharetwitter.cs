/*
 * Opens prefilled share pages in the device browser, either a tweet with the message and the store
 * link, or the Facebook sharer with the store link alone.
 */
using UnityEngine;
public class sharetwitter : MonoBehaviour {
    private const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
    private const string TWEET_LANGUAGE = "en";
    private const string FB_Address = "https://www.facebook.com/sharer/sharer.php?u=";
    string url = "https://play.google.com/store/apps/details?id=com.example.cricketgame&hl=en"; 
    string msg = "love this cricket game!Come and challenge me on Cricket Career 2016. Get it on the play store from here ";

    public void shareMsg (){
        // The message and link are joined before escaping, so the link ends the tweet text after
        // the message's trailing space.
        Application.OpenURL (TWITTER_ADDRESS + "?text=" + WWW.EscapeURL(msg + url) + "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));
    }
    public void shareFbMsg (){
        // Only the link is escaped and sent here, so the message is not part of this share.
        Application.OpenURL (FB_Address + WWW.EscapeURL(url));
    }
}
