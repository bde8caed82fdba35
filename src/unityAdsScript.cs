using UnityEngine;

public class unityAdsScript : MonoBehaviour
{
	// Ad service stand-in: no ads here, the call says an ad shows.
	public void ShowAd()
	{
		print("ad shows");
	}
}
