using UnityEngine;

public class Batsmancontrol_opp : MonoBehaviour
{
	public void changeFielderthrowstate(bool state)
	{
	}

	public void removeAllChar()
	{
	}
}
