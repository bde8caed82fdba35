using UnityEngine;

/// <summary>
/// The shop's alert boxes on "buttonscripts": it registers with Sound_Obj as the object that answers
/// purchases, shows the in-app panel while the store is asked, and the success and no-internet boxes.
/// </summary>
public class buyalortBox : MonoBehaviour
{
	public GameObject inapp_obj;
	public GameObject success_obj;
	public GameObject nointernet_obj;

	void Start()
	{
		GameObject.Find("Sound_Obj").SendMessage("buySuccessObj", gameObject);
	}

	public void inapp_pannel(bool show)
	{
		inapp_obj.SetActive(show);
	}

	public void buySuccessObj()
	{
		success_obj.SetActive(true);
	}

	public void noInternetPopup()
	{
		nointernet_obj.SetActive(true);
	}
}
