using UnityEngine;

public class FielderCreation : MonoBehaviour
{
	public bool isStopUpdate;

	public void ActivateFielder(string[] fielderNames)
	{
	}

	public void DeActivateFielder_Selected(string[] fielderNames)
	{
	}

	public void fielderBowl(string[] bowlerStyles)
	{
	}

	public void fielderBowl_color(string[] colors)
	{
	}

	public void fielderBowl_hand(string[] hands)
	{
	}

	public void fielderPlace()
	{
	}

	public void hardreset_play()
	{
	}

	public void removeAllChar()
	{
	}

	public void RemoveFielderScript()
	{
	}

	public GameObject[] setAllFielders()
	{
		return null;
	}

	public void setAllRounderStats(string[] allrounders)
	{
	}

	public void setfieldername(string[] names)
	{
	}

	public GameObject setKeeper_cutscene()
	{
		return null;
	}
}
