using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two elevens shown before play: each name with its bowling style.
/// </summary>
public class teamlist : MonoBehaviour
{
	public Text batTeam, bowlTeam;
	string[] batNames, bowlNames;

	public void setBattingTeam(string[] names)
	{
		batNames = names;
	}

	public void setBowlingTeam(string[] names)
	{
		bowlNames = names;
	}

	public void setBattingType_bat(string[] types)
	{
		batTeam.text = list(batNames, types);
	}

	public void setBattingType_bowl(string[] types)
	{
		bowlTeam.text = list(bowlNames, types);
	}

	string list(string[] names, string[] types)
	{
		string text = string.Empty;
		for (int i = 0; i < names.Length; i++)
		{
			text += names[i] + "  " + types[i] + "\n";
		}
		return text;
	}
}
