using UnityEngine;

public class practiceball : MonoBehaviour
{
	public int throwballspeed;
}
