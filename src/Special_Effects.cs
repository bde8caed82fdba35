using UnityEngine;

public class Special_Effects : MonoBehaviour
{
	public void showReplay()
	{
	}

	public void start_special_anim(string name)
	{
	}

	public void startRecord()
	{
	}

	public void stopRecord()
	{
	}
}
