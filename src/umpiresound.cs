using UnityEngine;

/// <summary>
/// The main umpire's sound: once a fielder throws the ball in, it plays the fielding sound.
/// </summary>
public class umpiresound : MonoBehaviour
{
	public bool isFielderSound;

	void fieldersoundmode()
	{
		if (!isFielderSound)
		{
			isFielderSound = true;
			GetComponent<AudioSource>().Play();
		}
	}
}
