using UnityEngine;

public class walkoutForIngameChar : MonoBehaviour
{
	public void generateBatsman()
	{
	}

	public void setFielders(GameObject[] fielders)
	{
	}

	public void setKeeper(GameObject keeper)
	{
	}
}
