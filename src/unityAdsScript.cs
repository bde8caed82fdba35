using UnityEngine;

public class unityAdsScript : MonoBehaviour
{
	public void ShowAd()
	{
	}
}
