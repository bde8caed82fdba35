using UnityEngine;

public class RunController : MonoBehaviour
{
	public void getBowlDirection(string pitchPos, string batsmanType)
	{
	}
}
