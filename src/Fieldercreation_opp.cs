using UnityEngine;

public class Fieldercreation_opp : MonoBehaviour
{
	public bool isStopUpdate;

	public void removeAllChar()
	{
	}
}
