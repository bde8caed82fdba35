using UnityEngine;

public class BatsmanCreation : MonoBehaviour
{
	public int getBatsman1id()
	{
		return 0;
	}

	public int getBatsman2id()
	{
		return 0;
	}

	public int getStrikercount()
	{
		return 0;
	}

	public void preResetBatsman()
	{
	}

	public void removeAllChar()
	{
	}

	public void singleHawkShow(bool show)
	{
	}
}
