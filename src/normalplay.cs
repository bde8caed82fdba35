using UnityEngine;

/// <summary>
/// On the over-end overlay: puts its animation back to the normal state after a HawkEye or
/// wagon wheel show.
/// </summary>
public class normalplay : MonoBehaviour
{
	public void resetoverendanim()
	{
		GetComponent<Animator>().Play("normal");
	}
}
