using UnityEngine;

public class practiceJoystick : MonoBehaviour
{
	public string batsmantype;

	public void Enable()
	{
	}
}
