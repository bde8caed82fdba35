using UnityEngine;

public class changeFlag : MonoBehaviour
{
	public int getFlagId(string teamName)
	{
		return 0;
	}

	public string getTourName()
	{
		return null;
	}
}
