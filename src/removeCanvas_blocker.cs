using UnityEngine;

public class removeCanvas_blocker : MonoBehaviour
{
	public void blockAll_fewSec()
	{
	}

	public void removeCanvas()
	{
	}
}
