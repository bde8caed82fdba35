using UnityEngine;

/// <summary>
/// Added to the ball at release: on its first frame, from the hand, the ball is thrown at the
/// pitch marker with a push of throwballspeed.
/// </summary>
public class practiceball : MonoBehaviour
{
	public int throwballspeed;

	void Start ()
	{
		Vector3 target = GameObject.Find ("controller").GetComponent<PracticsControl> ().ball_pointer_pos.transform.position;
		Rigidbody rb = GetComponent<Rigidbody> ();
		rb.isKinematic = false;
		rb.AddForce ((target - transform.position).normalized * throwballspeed);
	}
}
