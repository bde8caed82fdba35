using UnityEngine;

public class Batsmancontrol_opp : MonoBehaviour
{
	public void changeFielderthrowstate(bool state)
	{
		isFielderThrow = state;
	}

	public void removeAllChar()
	{
	}

	public bool isFielderThrow;
}
