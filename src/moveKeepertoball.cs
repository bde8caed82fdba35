/*
 * Moves the wicket keeper by transVal when the ball enters while Bowl has bowlrmove.
 */
using UnityEngine;

public class moveKeepertoball : MonoBehaviour {

	public int transVal;
	void OnTriggerEnter(Collider other)
	{
		if (other.name == "Spheres(Clone)" && GameObject.Find("Bowl").GetComponent<bowlrmove>())
			GameObject.Find("Wicket Keeper").GetComponent<keeperanim>().MoveKeepertowardsBall(transVal);
	}
}
