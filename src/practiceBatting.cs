using UnityEngine;

public class practiceBatting : MonoBehaviour
{
	public void PlayAnim(string anim)
	{
	}

	public void ReadyToBat()
	{
	}

	public void resetbat()
	{
	}
}
