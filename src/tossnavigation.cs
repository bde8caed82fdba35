using UnityEngine;

public class tossnavigation : MonoBehaviour
{
	public GameObject toss;
	public GameObject controller, autosimulator;

	public void tossAnimShown()
	{
		toss.SetActive(true);
	}

	/// <summary>
	/// The opponent bats: the autosimulator takes control of the innings that is not the user's.
	/// </summary>
	public void activate_autosumilation_start()
	{
		PlayerPrefs.SetString("currentControl", autosimulator.name);
		PlayerPrefs.SetInt("currentInnings", 3 - PlayerPrefs.GetInt("MyInnings"));
	}

	/// <summary>
	/// After the break the side that has not batted goes in.
	/// </summary>
	public void navigate_to_inn2()
	{
		if (PlayerPrefs.GetInt("MyInnings") == 2)
		{
			controller.SendMessage("startmyGame");
		}
		else
		{
			activate_autosumilation_start();
		}
	}
}
