using UnityEngine;

public class tossnavigation : MonoBehaviour
{
	public void tossAnimShown()
	{
	}
}
