using UnityEngine;

/// <summary>
/// Base of the walk-in and walk-out panels: a team's place in their flaglist, and the current
/// tournament's name.
/// </summary>
public class changeFlag : MonoBehaviour
{
	// The flags in flaglist's order: the national sides, then the ipl and aus_league teams.
	string[] flagTeams = {"India","Australia","England","Pakistan","South Africa","New Zealand","Sri Lanka","West Indies","Bangladesh","Zimbabwe","Ireland","Netherlands","Scotland","Afghanistan","Canada","Nepal","Kenya",
		"chennai","delhi","punjab","kolkata","mumbai","rajasthan","bangalore","hyderabad","gujarat","pune",
		"perth","adelaide","sydney","brisbane","sydney city","melbourne","melbourne city","hobart"};

	// A side not listed (a division or state side) plays under the player's country's flag, and
	// under the first flag when that is not listed either.
	public int getFlagId(string teamName)
	{
		int i = flagIndex(teamName);
		if (i < 0) {
			i = flagIndex(PlayerPrefs.GetString(PlayerPrefs.GetString("Profile_id") + "player_Country"));
		}
		return i < 0 ? 0 : i;
	}

	int flagIndex(string teamName)
	{
		for (int i = 0; i < flagTeams.Length; i++) {
			if (flagTeams[i].ToLower() == teamName.ToLower()) {
				return i;
			}
		}
		return -1;
	}

	public string getTourName()
	{
		return PlayerPrefs.GetString(PlayerPrefs.GetString("Profile_id") + "currentTurnament");
	}
}
