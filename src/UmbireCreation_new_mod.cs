using UnityEngine;

public class UmbireCreation_new_mod : MonoBehaviour
{
	public void isStopUmbireUpdate(bool stop)
	{
	}

	public void removeAllChar()
	{
	}

	public void umbireAnimStart()
	{
	}
}
