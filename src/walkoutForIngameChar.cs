using UnityEngine;

/// <summary>
/// On the walk-out cutscene: the fielders and the keeper in play are handed to it for the
/// cutscene, and it makes the dismissed batsman who walks off from the striker's place.
/// </summary>
public class walkoutForIngameChar : MonoBehaviour
{
	public GameObject[] fielders = new GameObject[0];
	public GameObject keeper;
	public GameObject batsman;

	public void generateBatsman()
	{
		batsman = new GameObject("walkout_batsman");
		batsman.transform.parent = transform;
		if (GameObject.Find("striker"))
		{
			batsman.transform.position = GameObject.Find("striker").transform.position;
		}
		batsman.AddComponent<Animator>().Play("walkout");
	}

	public void setFielders(GameObject[] val)
	{
		fielders = val;
	}

	public void setKeeper(GameObject val)
	{
		keeper = val;
	}

	// When the cutscene goes, the fielders and the keeper it was handed are back on the field.
	void OnDisable()
	{
		foreach (GameObject f in fielders)
		{
			if (f)
			{
				f.SetActive(true);
			}
		}
		if (keeper)
		{
			keeper.SetActive(true);
		}
	}
}
