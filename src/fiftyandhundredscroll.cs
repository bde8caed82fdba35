using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The panel shown with the 50 and 100 celebrations: the player's runs and balls faced so far.
/// The controller hands it the skip button of the celebration: the panel closes with it.
/// </summary>
public class fiftyandhundredscroll : MonoBehaviour
{
	public GameObject skip_Btn;
	public Text playername,total_run,ballfaced;

	public void Update_detail()
	{
		string profile_id = PlayerPrefs.GetString ("Profile_id");
		playername.text = PlayerPrefs.GetString (profile_id+"player_Name");
		total_run.text = PlayerPrefs.GetInt (profile_id+"playercurrentrun")+string.Empty;
		ballfaced.text = "Ball Faced : "+PlayerPrefs.GetInt (profile_id+"playercurrentballfaced");
	}

	void Update()
	{
		if (skip_Btn && !skip_Btn.activeSelf)
		{
			gameObject.SetActive(false);
		}
	}
}
