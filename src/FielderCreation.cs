using UnityEngine;

public class FielderCreation : MonoBehaviour
{
	public bool isStopUpdate;

	public GameObject fielder, keeper;
	public string[] fielderNames, fielderHands, fielderStyles, fielderColors, fielderRoles;
	public bool cutshotrun;

	// The field: nine positions and the bowler last; the keeper stands behind the striker's stumps.
	string[] positions = { "Fast_slip1st_Option1_A", "point", "cover", "midoff", "midon", "midwicket", "squareleg", "fineleg", "thirdman", "Bowl" };
	Vector3[] places = {
		new Vector3(15f, 0f, 3f), new Vector3(8f, 0f, 25f), new Vector3(-5f, 0f, 30f), new Vector3(-25f, 0f, 10f), new Vector3(-25f, 0f, -10f),
		new Vector3(-5f, 0f, -30f), new Vector3(8f, 0f, -25f), new Vector3(40f, 0f, -20f), new Vector3(40f, 0f, 20f), new Vector3(-14f, 0f, 0f) };
	Vector3 keeperPlace = new Vector3(14f, 0f, 0f);
	GameObject[] fielders = new GameObject[0];
	GameObject keeperObj;

	/// <summary>
	/// The fielders a trigger zone names (by their field positions) run to the ball, unless one has it.
	/// </summary>
	public void ActivateFielder(string[] zoneFielders)
	{
		if (isCollectStop)
		{
			return;
		}
		foreach (string n in zoneFielders)
		{
			setFielderActive(n, true);
		}
	}

	public void DeActivateFielder_Selected(string[] zoneFielders)
	{
		foreach (string n in zoneFielders)
		{
			setFielderActive(n, false);
		}
	}

	public void fielderBowl(string[] bowlerStyles)
	{
		fielderStyles = bowlerStyles;
	}

	public void fielderBowl_color(string[] colors)
	{
		fielderColors = colors;
	}

	public void fielderBowl_hand(string[] hands)
	{
		fielderHands = hands;
	}

	public void fielderPlace()
	{
		for (int i = 0; i < fielders.Length; i++)
		{
			if (fielders[i])
			{
				fielders[i].transform.position = places[i];
				fielders[i].transform.LookAt(Vector3.zero);
			}
		}
		if (keeperObj)
		{
			keeperObj.transform.position = keeperPlace;
		}
	}

	public void hardreset_play()
	{
		fielderPlace();
		gameObject.GetComponent<BatsmanCreation>().preResetBatsman();
	}

	public void removeAllChar()
	{
		foreach (GameObject f in fielders)
		{
			Destroy(f);
		}
		Destroy(keeperObj);
		fielders = new GameObject[0];
	}

	// The fielders stop running their script while a cutscene plays.
	public void RemoveFielderScript()
	{
		foreach (GameObject f in fielders)
		{
			if (f)
			{
				Destroy(f.GetComponent<FielderControlScript>());
			}
		}
	}

	public GameObject[] setAllFielders()
	{
		return fielders;
	}

	public void setAllRounderStats(string[] allrounders)
	{
		fielderRoles = allrounders;
	}

	public void setfieldername(string[] names)
	{
		fielderNames = names;
	}

	public GameObject setKeeper_cutscene()
	{
		return keeperObj;
	}

	/// <summary>
	/// The fielding side's keeper keeps wicket, the last other player who bowls takes the ball, and the
	/// rest take the positions in squad order.
	/// </summary>
	public void GenerateFielder()
	{
		int wk = System.Array.IndexOf(fielderRoles, "Wicket Keeper");
		int bowl = bowlerIndex(wk);

		keeperObj = Instantiate(keeper);
		keeperObj.name = "Wicket Keeper";
		if (wk >= 0)
		{
			keeperObj.GetComponent<keeperanim>().SetKeeperName(fielderNames[wk]);
		}

		fielders = new GameObject[positions.Length];
		int slot = 0;
		for (int i = 0; i < fielderNames.Length; i++)
		{
			if (i == wk || (i != bowl && slot == positions.Length - 1))
			{
				continue;
			}
			int p = i == bowl ? positions.Length - 1 : slot++;
			fielders[p] = Instantiate(fielder);
			fielders[p].name = positions[p];
			fielders[p].AddComponent<FielderControlScript>();
			fielders[p].SendMessage("setFielderName", fielderNames[i]);
			fielders[p].SendMessage("setFielderPos", positions[p]);
		}
		fielderPlace();

		if (bowl >= 0)
		{
			GameObject.Find("Position").SendMessage("setBowlertype", fielderStyles[bowl]);
			keeperObj.SendMessage("bowling_type", fielderStyles[bowl]);
		}
	}

	// The last player other than the keeper who bowls; -1 if none does.
	int bowlerIndex(int wk)
	{
		int bowl = -1;
		for (int i = 0; i < fielderNames.Length; i++)
		{
			if (i != wk && fielderStyles[i] != "no")
			{
				bowl = i;
			}
		}
		return bowl;
	}

	public void cutshotrun_field(bool val)
	{
		cutshotrun = val;
	}

	public void ResetAll()
	{
		hardreset_play();
		isCollectStop = false;
		isFieldActive = false;
	}

	/// <summary>
	/// The huddle wears the fielding side's country dress.
	/// </summary>
	public void changeFielderDress_umpireentry(GameObject huddle)
	{
		foreach (Renderer r in huddle.GetComponentsInChildren<Renderer>())
		{
			r.material.name = PlayerPrefs.GetString("oppCountryDress");
		}
	}

	public bool isCollectStop, isFieldActive;
	public string collectFielder = string.Empty;

	void setFielderActive(string name, bool val)
	{
		GameObject f = GameObject.Find(name);
		if (f && f.GetComponent<FielderControlScript>())
		{
			f.GetComponent<FielderControlScript>().SetFielderActive(val);
		}
	}

	public void ActiveField()
	{
		isFieldActive = true;
	}

	/// <summary>
	/// The fielder who throws (none for the keeper) keeps the ball; the others stop running.
	/// </summary>
	public void DeactivateField(string name)
	{
		isFieldActive = false;
		foreach (GameObject f in fielders)
		{
			if (f && f.name != name)
			{
				setFielderActive(f.name, false);
			}
		}
	}

	/// <summary>
	/// A catch or a collect: every other fielder stops and watches the ball.
	/// </summary>
	public void fielderStopAllActivity(string name)
	{
		foreach (GameObject f in fielders)
		{
			if (f && f.name != name && f.GetComponent<FielderControlScript>())
			{
				f.GetComponent<FielderControlScript>().fielderstopallactivity();
			}
		}
	}

	public void FielderNames_collectBall(string name)
	{
		collectFielder = name;
	}

	/// <summary>
	/// A fielder who touches the ball while another fields it stands down.
	/// </summary>
	public void fielderCollictionChk(GameObject fielderObj)
	{
		if (fielderObj.GetComponent<FielderControlScript>().escapeWord == string.Empty)
		{
			fielderObj.GetComponent<FielderControlScript>().SetFielderActive(false);
		}
	}

	public void stopCollectBall()
	{
		isCollectStop = true;
	}

	public void hideAllFielders()
	{
		showField(false);
	}

	void showField(bool val)
	{
		foreach (GameObject f in fielders)
		{
			if (f)
			{
				f.SetActive(val);
			}
		}
		if (keeperObj)
		{
			keeperObj.SetActive(val);
		}
	}

	/// <summary>
	/// The bowler's scroll: the fielding side, and its bowler's name and style (the bowler is picked as
	/// in GenerateFielder).
	/// </summary>
	public void setDetailtobowlscroll(GameObject val)
	{
		int bowl = bowlerIndex(System.Array.IndexOf(fielderRoles, "Wicket Keeper"));
		val.transform.Find("team").GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetString("myOpp");
		if (bowl >= 0)
		{
			val.transform.Find("bowler").GetComponent<UnityEngine.UI.Text>().text = fielderNames[bowl];
			val.transform.Find("style").GetComponent<UnityEngine.UI.Text>().text = fielderStyles[bowl];
		}
	}

	/// <summary>
	/// After the over-end HawkEye or wagon wheel the players come back: the fielders and the keeper shown
	/// again, and the field and the batsmen at their places.
	/// </summary>
	public void reloadplayers_overEnd()
	{
		showField(true);
		hardreset_play();
	}
}
