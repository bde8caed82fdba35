using UnityEngine;
using System.Collections;

/// <summary>
/// A cutscene played from a prefab (the umpire entry): when it has run its length it calls the
/// controller back with the method named by returnFunction and goes.
/// </summary>
public class cutsceneControl : MonoBehaviour
{
	public float length = 6f;
	string returnName = string.Empty;

	public void returnFunction(string val)
	{
		returnName = val;
	}

	void Update()
	{
		length -= Time.deltaTime;
		if (length <= 0 && returnName != string.Empty)
		{
			GameObject.Find("GameController").SendMessage(returnName);
			returnName = string.Empty;
			Destroy(gameObject);
		}
	}

	GameObject skip_btn;

	// A cutscene that can be skipped: at the end of its length it ends as the skip button would end it.
	IEnumerator skipbtn(GameObject val)
	{
		skip_btn = val;
		while (length > 0)
		{
			yield return null;
		}
		skip_btn.SendMessage("skipAnim");
	}

	// Skipped: the cutscene goes with its button, and the controller's cutscene state ends.
	public void skipAnimation()
	{
		skip_btn.SetActive(false);
		GameObject.Find(PlayerPrefs.GetString("currentControl")).SendMessage("cutsceneRuneState", false);
		Destroy(gameObject);
	}
}
