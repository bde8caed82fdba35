using UnityEngine;

public class ForSelectionMatchStart : MonoBehaviour
{
	// Shows the tutorial page of that name only.
	public void changeTut(string tutName)
	{
		foreach (Transform t in transform)
		{
			t.gameObject.SetActive(t.name == tutName);
		}
	}
}
