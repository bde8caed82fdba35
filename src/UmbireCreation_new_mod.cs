using UnityEngine;

public class UmbireCreation_new_mod : MonoBehaviour
{
	public GameObject umpire;
	GameObject mainUmpire, secondUmpire;

	public void isStopUmbireUpdate(bool stop)
	{
		isStopUpdate = stop;
	}

	public void removeAllChar()
	{
		Destroy(mainUmpire);
		Destroy(secondUmpire);
	}

	// A cutscene starts: the umpires go back to standing idle.
	public void umbireAnimStart()
	{
		foreach (GameObject u in new GameObject[] { mainUmpire, secondUmpire })
		{
			if (u)
			{
				u.GetComponent<Animator>().Play("idle");
			}
		}
	}

	/// <summary>
	/// The main umpire stands behind the bowler's stumps, the second at square leg; Umpire2 is the
	/// second umpire's head, where the keeper looks.
	/// </summary>
	public void GenerateUmbire()
	{
		mainUmpire = Instantiate(umpire);
		mainUmpire.name = "Main Umpire";
		mainUmpire.transform.position = new Vector3(-12.5f, 0f, 0f);
		secondUmpire = Instantiate(umpire);
		secondUmpire.name = "Second Umpire";
		secondUmpire.transform.position = new Vector3(10.5f, 0f, -25f);
		GameObject head = new GameObject("Umpire2");
		head.transform.parent = secondUmpire.transform;
		head.transform.localPosition = new Vector3(0f, 1.7f, 0f);
	}

	public string umpireAnim = string.Empty;

	/// <summary>
	/// The main umpire's next signal (out, no-ball, wide, leg byes, not out), played by callumpireAnim.
	/// </summary>
	public void storeUmpireAnim(string val)
	{
		umpireAnim = val;
	}

	public void callumpireAnim()
	{
		mainUmpire.GetComponent<Animator>().Play(umpireAnim);
	}

	public bool isStopUpdate;
}
