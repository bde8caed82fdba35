using UnityEngine;

/// <summary>
/// The practice batting control, shown once the ball is released; it knows the batsman's hand.
/// </summary>
public class practiceJoystick : MonoBehaviour
{
	public string batsmantype;

	public void Enable()
	{
		enabled = true;
	}
}
