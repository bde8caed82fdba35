using UnityEngine;

/// <summary>
/// The practice keeper, hidden between balls: he comes in ready as the bowler starts and goes
/// idle once the ball is released.
/// </summary>
public class practiceKeeper : MonoBehaviour
{
	public void keeperidle()
	{
		GetComponent<Animator>().SetBool("ready", false);
	}

	public void readyKeeper()
	{
		gameObject.SetActive(true);
		GetComponent<Animator>().SetBool("ready", true);
	}
}
