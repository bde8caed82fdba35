using UnityEngine;

/// <summary>
/// The practice batsman's animator: ready as the bowler starts, the shot the joystick asks for,
/// back to the stance for the next ball.
/// </summary>
public class practiceBatting : MonoBehaviour
{
	public void PlayAnim(string anim)
	{
		GetComponent<Animator>().Play(anim);
	}

	public void ReadyToBat()
	{
		GetComponent<Animator>().SetBool("ready", true);
	}

	public void resetbat()
	{
		GetComponent<Animator>().SetBool("ready", false);
	}
}
