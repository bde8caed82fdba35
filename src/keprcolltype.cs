/*
 * Returns the wicket keeper to its idle animation when the ball enters this trigger.
 */
using UnityEngine;

public class keprcolltype : MonoBehaviour
{
	

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Spheres(Clone)")
			GameObject.Find("Wicket Keeper").GetComponent<keeperanim>().KeeperAnimation("keeperidle");
	}
}
