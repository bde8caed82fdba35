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
		isLook = false;
	}

	public bool isLook;

	/// <summary>The camera follows the ball from a fielder's throw until it is told to stop.</summary>
	public void camStartLook()
	{
		isLook = true;
	}

	void Update()
	{
		GameObject ball = GameObject.Find("Spheres(Clone)");
		if (isLook && ball)
			transform.LookAt(ball.transform);
	}

	public bool isStopYlook;

	public void camStopYlook(bool val)
	{
		isStopYlook = val;
	}
}
