using UnityEngine;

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
}
