using UnityEngine;

public class BatsmanCreation : MonoBehaviour
{
	public GameObject batsman;
	public string[] batsmanNames, batsmanHands;
	public string battingTeam = string.Empty;
	public int target;
	public bool isSimulation;
	public int walkBatsman;

	int batsman1, batsman2 = 1, strikerCount = 1;
	GameObject striker, nonstriker;
	Vector3 strikerPlace = new Vector3(10.5f, 0f, 0.4f);
	Vector3 nonstrikerPlace = new Vector3(-10.5f, 0f, -0.6f);

	public int getBatsman1id()
	{
		return batsman1;
	}

	public int getBatsman2id()
	{
		return batsman2;
	}

	public int getStrikercount()
	{
		return strikerCount;
	}

	public void preResetBatsman()
	{
		if (striker)
		{
			striker.transform.position = strikerPlace;
		}
		if (nonstriker)
		{
			nonstriker.transform.position = nonstrikerPlace;
		}
	}

	public void removeAllChar()
	{
		Destroy(striker);
		Destroy(nonstriker);
	}

	/// <summary>
	/// When the single-delivery HawkEye is over, the batsmen it moved out of view go back to their places.
	/// </summary>
	public void singleHawkShow(bool show)
	{
		if (!show)
		{
			preResetBatsman();
		}
	}

	/// <summary>
	/// The two batsmen in, by their batting ids: the striker faces from (10.5, 0, 0.4), the non-striker
	/// backs up at the bowler's end.
	/// </summary>
	public void GenerateBatsman()
	{
		striker = Instantiate(batsman);
		striker.name = "striker";
		nonstriker = Instantiate(batsman);
		nonstriker.name = "nonstriker";
		preResetBatsman();
		striker.transform.LookAt(nonstrikerPlace);
		nonstriker.transform.LookAt(strikerPlace);
	}

	public void getBatsmanNames(string[] names)
	{
		batsmanNames = names;
	}

	public void getBatsmanControl(string[] hands)
	{
		batsmanHands = hands;
	}

	public void batingteamname(string val)
	{
		battingTeam = val;
	}

	public void battingTarget(int val)
	{
		target = val;
	}

	public void Start_usersimulation()
	{
		isSimulation = true;
	}

	public void autoSimulateController(bool val)
	{
		isSimulation = val;
	}

	/// <summary>
	/// The user's batsman takes strike: when he is at the non-striker's end the two change ends.
	/// </summary>
	public void exchangeBatsman()
	{
		if (batsman2 == PlayerPrefs.GetInt("user_bat_id"))
		{
			int id = batsman1;
			batsman1 = batsman2;
			batsman2 = id;
		}
	}

	public void loadWalkScriptToBatsman(int val)
	{
		walkBatsman = val;
	}

	public void RemoveBatsmanScript()
	{
		foreach (GameObject b in new GameObject[] { striker, nonstriker })
		{
			if (b)
			{
				Destroy(b.GetComponent<Batinganimation>());
				Destroy(b.GetComponent<MovementControl>());
			}
		}
	}

	public bool stopWalkout;

	// The batsman has walked in: both stand at their ends.
	public void unloadWalkScriptToBatsman()
	{
		preResetBatsman();
	}

	// The first-match tutorial took the entry's place: he has walked in.
	public void endreyShownSuccess()
	{
		unloadWalkScriptToBatsman();
	}

	public void stopsimlatewalkout(bool val)
	{
		stopWalkout = val;
	}

	// The walk-out panel shows how the batsman was out.
	public void setWicketType(string val)
	{
		PlayerPrefs.SetString("myWkttype", val);
	}

	/// <summary>
	/// The dismissed batsman walks out.
	/// </summary>
	public void ChangeBatsman(string val)
	{
		gameObject.SendMessage("LoadCutScene", "walkout");
	}
}
