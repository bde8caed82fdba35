using UnityEngine;
using System.Collections;

public class removeCanvas_blocker : MonoBehaviour
{
	// The blocker canvas lies over every button for two seconds.
	public void blockAll_fewSec()
	{
		gameObject.GetComponent<Canvas>().enabled = true;
		gameObject.SendMessage("unblock");
	}

	IEnumerator unblock()
	{
		yield return new WaitForSeconds(2f);
		removeCanvas();
	}

	public void removeCanvas()
	{
		gameObject.GetComponent<Canvas>().enabled = false;
	}
}
