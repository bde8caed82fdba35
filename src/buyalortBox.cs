using UnityEngine;

public class buyalortBox : MonoBehaviour
{
	public void noInternetPopup()
	{
	}
}
