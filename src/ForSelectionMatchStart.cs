using UnityEngine;

public class ForSelectionMatchStart : MonoBehaviour
{
	public void changeTut(string tutName)
	{
	}
}
