using UnityEngine;

/// <summary>
/// Where across the crease the striker moves to meet the ball.
/// </summary>
public class MovementControl : MonoBehaviour
{
	public float movePoint;

	void batsmanmovePoint(float val)
	{
		movePoint = val;
	}
}
