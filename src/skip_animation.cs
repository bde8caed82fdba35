/*
 * Skips a cutscene: in bowling mode it frees the ball direction control and removes the button
 * blocker, then tells the cutscene stored by skipObj and the current control object to resume.
 */
using UnityEngine;

public class skip_animation : MonoBehaviour
{
	private GameObject cutsceneObj;

	public void skipObj(GameObject cutscene)
	{
		cutsceneObj=cutscene;
	}
	void Update () 
	{
	
	}

	public void skipAnim () 
	{
		if(PlayerPrefs.GetString("IsBowlingmode")=="yes")
		{
			if(GameObject.Find("ball direction"))
			{
				GameObject.Find("ball direction").GetComponent<directionui>().insider=true;
			}
			if(GameObject.Find("buttonBlocker"))
			{
				GameObject.Find("buttonBlocker").GetComponent<removeCanvas_blocker>().removeCanvas();
			}
		}
		if(cutsceneObj)
		{
			cutsceneObj.SendMessage("skipAnimation");
		}
		// The object named by currentControl must exist, because a null Find result makes
		// SendMessage throw.
		GameObject.Find(PlayerPrefs.GetString("currentControl")).SendMessage("enableCanvas");
		GameObject.Find(PlayerPrefs.GetString("currentControl")).SendMessage("EndbleUI_Fewsec");
		GameObject.Find(PlayerPrefs.GetString("currentControl")).SendMessage("LoadCutScene","logoanim_freez");
    }
}
