using UnityEngine;

public class normalplay : MonoBehaviour
{
	public void resetoverendanim()
	{
	}
}
