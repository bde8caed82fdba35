// Stand-in for the ad service: no ads here, ShowAd says that an ad shows.
using UnityEngine;

public class unityAdsScript : MonoBehaviour
{
	public void ShowAd()
	{
		print("ad shows");
	}
}
