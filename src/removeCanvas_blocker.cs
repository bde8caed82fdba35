using UnityEngine;

public class removeCanvas_blocker : MonoBehaviour
{
	public void blockAll_fewSec()
	{
	}

	// The blocker's canvas catches every touch while enabled: this lets the touches through again.
	public void removeCanvas()
	{
		GetComponent<Canvas>().enabled = false;
	}
}
