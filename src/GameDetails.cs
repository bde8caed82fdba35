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
}
