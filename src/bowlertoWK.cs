using UnityEngine;

public class bowlertoWK : MonoBehaviour
{
	public void runOutChance(bool chance)
	{
		// A run-out chance keeps the ball live: the bowler stops walking it in.
		if (chance)
		{
			isWalk = false;
			GetComponent<Animator>().SetBool("walk", false);
		}
	}

	/// <summary>
	/// The bowler, holding the ball, walks to the keeper and hands it over.
	/// </summary>
	public void Start_movement(GameObject ball)
	{
		ballObj = ball;
		keeper = GameObject.Find("Wicket Keeper");
		isWalk = true;
		GetComponent<Animator>().SetBool("walk", true);
	}

	private GameObject ballObj;
	private GameObject keeper;
	public bool isWalk;

	void Update()
	{
		if (!isWalk)
			return;
		Vector3 to = new Vector3(keeper.transform.position.x, transform.position.y, keeper.transform.position.z);
		transform.LookAt(to);
		transform.position = Vector3.MoveTowards(transform.position, to, 4.0f * Time.deltaTime);
		// Within arm's reach the ball goes from the bowler's hand to the keeper's.
		if (Vector3.Distance(transform.position, to) < 1.5f)
		{
			isWalk = false;
			GetComponent<Animator>().SetBool("walk", false);
			foreach (Renderer r in GetComponentsInChildren<Renderer>())
				if (r.name == "Fielder_ball")
					r.enabled = false;
			if (ballObj)
			{
				ballObj.transform.position = keeper.transform.position + Vector3.up;
				ballObj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			}
		}
	}
}
