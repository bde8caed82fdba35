using UnityEngine;

public class practiceKeeper : MonoBehaviour
{
	public void keeperidle()
	{
	}

	public void readyKeeper()
	{
	}
}
