using UnityEngine;

public class GameDetails : MonoBehaviour
{
	public void GetBatteam(string team)
	{
	}

	public void GetBowlteam(string team)
	{
	}

	public string[] getPlayerBathand()
	{
		return null;
	}

	public string[] getPlayerBowlstyle()
	{
		return null;
	}

	public string[] getPlayerNames()
	{
		return null;
	}
}
