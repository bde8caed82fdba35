using UnityEngine;

public class bowlertoWK : MonoBehaviour
{
	public void runOutChance(bool chance)
	{
	}

	public void Start_movement(GameObject ball)
	{
	}
}
