/*
 * Trigger zone that records the names of Fielder-tagged objects entering it and, when the object
 * named "Spheres(Clone)" enters, asks the controller's FielderCreation to activate those fielders.
 * A zone with no recorded fielders passes the request to the zones in fieldColiderArray, and they
 * pass it on until some zone has fielders. When the sphere leaves the "batsmanside" zone, that
 * zone's recorded fielders are sent for deactivation.
 */
using UnityEngine;
using System.Collections;

public class fielderActivater : MonoBehaviour {
	public GameObject controller;
	public GameObject[] fieldColiderArray;
	private int fielderCount;
	/// <summary>
	/// Fixed buffer of names; only the first fielderCount entries are valid.
	/// </summary>
	private string[] fieldArray=new string[500];
	private bool isCallActivate;
	void OnEnable(){
		fielderCount=0;
		isCallActivate=false;
	}
	public void resetAll(){
		// Disabling the collider during the reset stops trigger events, and the SetActive toggle
		// reruns OnEnable, which clears the count and flag.
		gameObject.GetComponent<SphereCollider>().enabled=false;
		fielderCount=0;
		gameObject.SetActive(false);
		gameObject.SetActive(true);
		isCallActivate=false;
		gameObject.GetComponent<SphereCollider>().enabled=true;
	}
	void OnTriggerEnter(Collider other){
		if(other.name=="Spheres(Clone)"){
			gameObject.SendMessage("sendActiveMsg");
			if (gameObject.name!="bowlerside" && GameObject.Find("Bowl").GetComponent<FielderControlScript>()){
				GameObject.Find("Bowl").SendMessage("trytoChangeWK");
			}
		}
		else if(fielderCount<499 && other.gameObject.tag=="Fielder"){
			// Only the bowlerside zone records the object named Bowl.
			if (gameObject.name!="bowlerside" && other.gameObject.name=="Bowl"){
				return;
			}
			fieldArray[fielderCount]=other.gameObject.name;
			fielderCount++;

		}
	}	
	void OnTriggerExit(Collider other){
		if(other.name=="Spheres(Clone)"){
			if (gameObject.name=="bowlerside"){
				if (GameObject.Find("Bowl").GetComponent<FielderControlScript>()){
					GameObject.Find("Bowl").SendMessage("trytoChangeWK");
				}
			}
			else if (gameObject.name =="batsmanside"){
		 		// Copies only the filled slots so stale names past fielderCount are not sent.
		 		string[] newField=new string[fielderCount];
				for(int i=0;i<fielderCount;i++){
					newField[i]=fieldArray[i];
				}
				controller.GetComponent<FielderCreation>().DeActivateFielder_Selected(newField);
			}
		}
	}
	IEnumerator sendActiveMsg(){
		if (gameObject.name=="bowlerside")
			yield return new WaitForSeconds(0.5f);

		if (fielderCount>0){
			string[] newField=new string[fielderCount];
			for(int i=0;i<fielderCount;i++){
				newField[i]=fieldArray[i];
			}
			controller.GetComponent<FielderCreation>().ActivateFielder(newField);
		}
		else {
			isCallActivate=true;	
			for(int i=0;i<fieldColiderArray.Length;i++){
				fieldColiderArray[i].GetComponent<fielderActivater>().ActivateFrom_Other(gameObject.name);
			}
		}
	}
	public void ActivateFrom_Other(string activaterName){
		// The flag makes each zone answer once per cascade, so neighbours that list each other do
		// not recurse forever.
		if (isCallActivate){
			return;
		}
		isCallActivate=true;
		if (fielderCount>0){
			string[] newField=new string[fielderCount];
			for(int i=0;i<fielderCount;i++){
				newField[i]=fieldArray[i];
			}
			controller.GetComponent<FielderCreation>().ActivateFielder(newField);
		}
		else {
			for(int i=0;i<fieldColiderArray.Length;i++){
				// Skips the zone that made the request.
				if (fieldColiderArray[i].name!=activaterName){
					fieldColiderArray[i].GetComponent<fielderActivater>().ActivateFrom_Other(gameObject.name);
				}
			}
		}		
	}
}
