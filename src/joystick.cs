using UnityEngine;

/// <summary>
/// The batting joystick; it is handed the ball it plays.
/// </summary>
public class joystick : MonoBehaviour
{
	public GameObject ball;

	public void setballtojoystick(GameObject val)
	{
		ball = val;
	}
}
