using UnityEngine;

public class GameDetails : MonoBehaviour
{
	public void GetBatteam(string team)
	{
		batTeam = team;
		AllPlayers squad = gameObject.AddComponent<AllPlayers>();
		squad.PlayerCurrendTeam_id(team);
		playerNames = squad.getBatsmanList();
		playerBathand = squad.getBatsmanHand();
		playerBowlstyle = squad.getBowlerStyle();
		Destroy(squad);
	}

	public void GetBowlteam(string team)
	{
		bowlTeam = team;
	}

	public string[] getPlayerBathand()
	{
		return playerBathand;
	}

	public string[] getPlayerBowlstyle()
	{
		return playerBowlstyle;
	}

	public string[] getPlayerNames()
	{
		return playerNames;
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

	// The match's sides, the batting side's eleven, and the target to chase (0 when batting first).
	string batTeam = string.Empty, bowlTeam = string.Empty;
	string[] playerNames, playerBathand, playerBowlstyle;
	public int target;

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
