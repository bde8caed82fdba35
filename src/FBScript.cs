using UnityEngine;

/// <summary>
/// Sharing and the score for friends, on Sound_Obj: the share link is opened through sharetwitter.
/// </summary>
public class FBScript : MonoBehaviour
{
	public int score;

	public void Shareplayer()
	{
		GetComponent<sharetwitter>().shareFbMsg();
	}

	public void SubmitScore(int score)
	{
		this.score = score;
	}
}
