using UnityEngine;

public class camtransing : MonoBehaviour
{
	// Only the named one of the mover's cameras is on.
	public void ActivateCam(string camName)
	{
		foreach (Camera c in GetComponentsInChildren<Camera>(true))
		{
			c.enabled = c.name == camName;
		}
	}

	public void ActivateNextCam()
	{
		Camera[] cams = GetComponentsInChildren<Camera>(true);
		int i = System.Array.FindIndex(cams, c => c.enabled);
		ActivateCam(cams[(i + 1) % cams.Length].name);
	}

	public void camStopLook()
	{
	}
}
