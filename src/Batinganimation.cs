using UnityEngine;

/// <summary>
/// The striker's look: where the ball pitches, and the batting animation the pitch marker chose.
/// </summary>
public class Batinganimation : MonoBehaviour
{
	public float pichpos;
	public string batAnim = string.Empty;

	void ballpichpossition(float val)
	{
		pichpos = val;
	}
	void AnimType(string val)
	{
		PlayBattingAnim(val);
	}
	void PlayBattingAnim(string val)
	{
		batAnim = val;
		GetComponent<Animator>().Play(val);
	}
}
