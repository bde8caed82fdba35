/*
 * On enable, resets each listed activater and toggles it inactive then active.
 */
using UnityEngine;

public class fielderActivationController : MonoBehaviour {
	public GameObject[] activaters;
	void OnEnable(){
		for(int i=0;i<activaters.Length;i++){
			activaters[i].GetComponent<fielderActivater>().resetAll();
			activaters[i].SetActive(false);
			activaters[i].SetActive(true);
		}
	}
}
