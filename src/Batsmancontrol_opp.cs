using UnityEngine;

/// <summary>
/// The batting side of the opponent's innings, on the autosimulator.
/// </summary>
public class Batsmancontrol_opp : MonoBehaviour
{
	public void changeFielderthrowstate(bool state)
	{
		isFielderThrow = state;
	}

	// The two batsmen in.
	public void removeAllChar()
	{
		Destroy(GameObject.Find("striker"));
		Destroy(GameObject.Find("nonstriker"));
	}

	public void RemoveBatsmanScript()
	{
		foreach (string b in new string[] { "striker", "nonstriker" })
		{
			if (GameObject.Find(b))
			{
				Destroy(GameObject.Find(b).GetComponent<Batinganimation>());
				Destroy(GameObject.Find(b).GetComponent<MovementControl>());
			}
		}
	}

	public bool isSimulation = true;

	// Paused (false) while a partnership cutscene plays.
	public void autoSimulateController(bool val)
	{
		isSimulation = val;
	}

	// The new batsman has walked in: he stands ready at the crease.
	public void unloadWalkScriptToBatsman()
	{
		if (GameObject.Find("striker"))
		{
			GameObject.Find("striker").GetComponent<Animator>().Play("idle");
		}
	}

	public void setWicketType(string val)
	{
		PlayerPrefs.SetString("myWkttype", val);
	}

	public void endreyShownSuccess()
	{
		unloadWalkScriptToBatsman();
	}

	public bool isFielderThrow;

	// Held while the keeper's appeal or run-out plays, as on the GameController.
	public bool stopWalkout;

	public void stopsimlatewalkout(bool val)
	{
		stopWalkout = val;
	}
}
