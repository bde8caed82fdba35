using UnityEngine;

/// <summary>
/// On "Canvas_SpecialEffect": plays the named effect or the replay on its animator, and marks
/// when a replay is being recorded.
/// </summary>
public class Special_Effects : MonoBehaviour
{
	public bool isRecording;

	public void showReplay()
	{
		GetComponent<Animator>().Play("replay");
	}

	public void start_special_anim(string name)
	{
		GetComponent<Animator>().Play(name);
	}

	public void startRecord()
	{
		isRecording = true;
	}

	public void stopRecord()
	{
		isRecording = false;
	}
}
