using UnityEngine;

/// <summary>
/// The match ball "Spheres(Clone)": keeps what the pitch marker tells it about the delivery, answers a
/// fielder's catch, and flies a fielder's throw to the keeper's or the bowler's end.
/// </summary>
public class ballcontroller : MonoBehaviour
{
	public string batsmanType = string.Empty;
	public float bounceVal;
	public float swingVal;
	public float curve = 1.2f;
	public bool isStaticThrow;
	public bool isThrow;
	public bool isCatchLock;
	public bool isGroundTouch;
	public bool isHeadInjuryLock;
	public bool isSoundLock;
	public bool isBoldDelay;
	private GameObject thrower;

	void Batsmentype(string val)
	{
		batsmanType = val;
	}
	void SetBounce(float val)
	{
		bounceVal = val;
	}
	void SetSwing(float val)
	{
		swingVal = val;
	}
	void FixedUpdate()
	{
		// Coming down to the ground outside the pitch strip (x -10..10.8, z -2.5..2.5) ends the
		// chance of a catch; the pitching of the delivery inside the strip does not.
		if(!isCatchLock && !isThrow && transform.position.y<=0f &&
		   (transform.position.x>=10.8f || transform.position.x<=-10f || transform.position.z>=2.5f || transform.position.z<=-2.5f))
		{
			isGroundTouch=true;
		}
	}
	void desableCatch()
	{
		isCatchLock=true;
	}
	void catchCheck_forfielder(GameObject fielder)
	{
		fielder.SendMessage("CatchOrNot", !isGroundTouch);
	}
	void ThrowEnabled(bool val)
	{
		isThrow=val;
	}
	void curveValue(float val)
	{
		curve=val;
	}
	void staticthrowState(bool val)
	{
		isStaticThrow=val;
	}
	void FielderCatchUp(GameObject fielder)
	{
		thrower=fielder;
	}
	/// <summary>
	/// Throws the ball from where the fielder released it to the nearer of the keeper and the bowler,
	/// at 20 x curve units a second: in an arc that comes down there, or flat for a static throw.
	/// </summary>
	void Force_Ball_Down()
	{
		Vector3 end=GameObject.Find("Wicket Keeper").transform.position;
		GameObject bowl=GameObject.Find("Bowl");
		if(bowl && Vector3.Distance(thrower.transform.position, bowl.transform.position)<Vector3.Distance(thrower.transform.position, end))
		{
			end=bowl.transform.position;
		}
		Vector3 way=new Vector3(end.x-transform.position.x, 0f, end.z-transform.position.z);
		float flight=way.magnitude/(20f*curve);
		Rigidbody rb=GetComponent<Rigidbody>();
		rb.isKinematic=false;
		rb.useGravity=!isStaticThrow;
		rb.velocity=way/flight+(isStaticThrow ? Vector3.zero : Vector3.up*9.81f*flight/2f);
	}
	void BoldDelayCall()
	{
		isBoldDelay=true;
	}
	void lockheadinjury()
	{
		isHeadInjuryLock=true;
	}
	void locksoundupdate()
	{
		isSoundLock=true;
	}
	void TrainrendOn_off(bool val)
	{
		GetComponent<TrailRenderer>().enabled=val;
	}

	// The ball ends once; resetballEndChk opens that again when the keeper throws the ball back in.
	private bool isballEnd;
	// Set on a wide or a no-ball: the ball may still run on for four.
	public bool isWidefour, isNoballfour;

	void DelayBallEnd()
	{
		if(!isballEnd)
		{
			isballEnd=true;
			GameObject.Find(PlayerPrefs.GetString("currentControl")).SendMessage("ResetAll");
		}
	}
	void resetballEndChk()
	{
		isballEnd=false;
	}
	void Noballfour_enablefn()
	{
		isNoballfour=true;
	}
	void Widefour_enablefn()
	{
		isWidefour=true;
	}
}
