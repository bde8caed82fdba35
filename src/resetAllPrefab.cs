using UnityEngine;

public class resetAllPrefab : MonoBehaviour
{
	public void resetAllData()
	{
	}
}
