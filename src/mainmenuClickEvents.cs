/*
 * Forwards a click on this object's collider to Start_Anim_menu with value.
 */
using UnityEngine;

public class mainmenuClickEvents : MonoBehaviour {

	public GameObject _scriptObj;
	public string value;
	void OnMouseDown(){
		print("hi");
		_scriptObj.SendMessage("Start_Anim_menu",value);
	}
}
