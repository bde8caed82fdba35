using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The fielding side of the opponent's innings (the user's team), on the autosimulator.
/// </summary>
public class Fieldercreation_opp : MonoBehaviour
{
	public bool isStopUpdate;

	// The fielders and the keeper on the field.
	public void removeAllChar()
	{
		foreach (GameObject f in GameObject.FindGameObjectsWithTag("Fielder"))
		{
			Destroy(f);
		}
		Destroy(GameObject.Find("Wicket Keeper"));
	}

	public void RemoveFielderScript()
	{
		foreach (GameObject f in GameObject.FindGameObjectsWithTag("Fielder"))
		{
			Destroy(f.GetComponent<FielderControlScript>());
		}
	}

	public bool cutshotrun;

	public void cutshotrun_field(bool val)
	{
		cutshotrun = val;
	}

	// The wicket celebration's fielders wear the user's team's country dress.
	public void changeFielderDress(GameObject val)
	{
		dress(val, PlayerPrefs.GetString("myCountryDress"));
	}

	public void changeCountryTexture(GameObject val)
	{
		dress(val, PlayerPrefs.GetString("myCountryDress"));
	}

	// Without a country dress the side plays in its own team's kit.
	public void otherTextures(GameObject val)
	{
		dress(val, PlayerPrefs.GetString("myTeam"));
	}

	void dress(GameObject val, string kit)
	{
		foreach (Renderer r in val.GetComponentsInChildren<Renderer>())
		{
			r.material.name = kit;
		}
	}

	// The user's team bowls: the scroll shows its name.
	public void setDetailtobowlscroll(GameObject val)
	{
		val.transform.Find("team").GetComponent<Text>().text = PlayerPrefs.GetString("myTeam");
	}
}
