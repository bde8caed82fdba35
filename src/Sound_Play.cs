using UnityEngine;

public class Sound_Play : MonoBehaviour
{
	public bool quickplayenabled;

	public void CaughtEasyFn()
	{
	}

	public void CaughtToughFn()
	{
	}

	public void checkoundcontroller()
	{
	}

	public void CheckRollMusi()
	{
	}

	public void DebuSoundPlay()
	{
	}

	public void krishVoice(string key)
	{
	}
}
