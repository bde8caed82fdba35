using UnityEngine;

public class GameDetails : MonoBehaviour
{
	public void GetBatteam(string team)
	{
		batTeam = team;
	}

	public void GetBowlteam(string team)
	{
		bowlTeam = team;
	}

	public string[] getPlayerBathand()
	{
		return eleven().getBatsmanHand();
	}

	public string[] getPlayerBowlstyle()
	{
		return eleven().getBowlerStyle();
	}

	public string[] getPlayerNames()
	{
		return eleven().getBatsmanList();
	}

	// The screen the loading screen is to open, kept until it asks.
	public string nextScreen = string.Empty;

	public void nextActiveScreen(string screen)
	{
		nextScreen = screen;
	}

	public void GetNextScreen(GameObject loader)
	{
		loader.SendMessage("LoadNextScreenName", nextScreen);
	}

	// The match's sides and the target to chase (0 when batting first).
	string batTeam = string.Empty, bowlTeam = string.Empty;
	public int target;
	AllPlayers squad;

	// The batting side's eleven, loaded when first asked for.
	AllPlayers eleven()
	{
		if (!squad)
		{
			squad = gameObject.AddComponent<AllPlayers>();
			squad.PlayerCurrendTeam_id(batTeam);
			squad.getBatsmanList();
		}
		return squad;
	}

	public void setBattingTeam(GameObject asker)
	{
		asker.SendMessage("setBattingTeam", batTeam);
	}

	public void setBowlingTeam(GameObject asker)
	{
		asker.SendMessage("setBowlingTeam", bowlTeam);
	}

	public void getTarget(GameObject asker)
	{
		asker.SendMessage("getTarget", target);
	}
}
