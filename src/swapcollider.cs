/*
 * Switches which of two collider objects is active, and each method leaves exactly one enabled.
 */
using UnityEngine;

public class swapcollider : MonoBehaviour {

	public GameObject mainCollider;
	public GameObject secondcollider;
	public void showmaincollider(){
		mainCollider.SetActive (true);
		secondcollider.SetActive (false);
	}
	public void showFieldcollider(){
		mainCollider.SetActive (false);
		secondcollider.SetActive (true);
	}
}
