using UnityEngine;

public class FBScript : MonoBehaviour
{
	public void Shareplayer()
	{
	}

	public void SubmitScore(int score)
	{
	}
}
