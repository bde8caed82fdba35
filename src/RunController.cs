using UnityEngine;

public class RunController : MonoBehaviour
{
	public string bowlDirection = string.Empty;
	public string batsmanType = string.Empty;

	/// <summary>
	/// Keeps the shot region of the next ball's pitch spot and the batsman's hand it was read for.
	/// </summary>
	public void getBowlDirection(string pitchPos, string batsmanType)
	{
		bowlDirection = pitchPos;
		this.batsmanType = batsmanType;
	}
}
