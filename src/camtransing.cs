using UnityEngine;

public class camtransing : MonoBehaviour
{
	public void ActivateCam(string camName)
	{
	}

	public void ActivateNextCam()
	{
	}

	public void camStopLook()
	{
	}
}
