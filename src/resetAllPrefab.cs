using UnityEngine;

public class resetAllPrefab : MonoBehaviour
{
	/// <summary>
	/// Wipes all saved data.
	/// </summary>
	public void resetAllData()
	{
		PlayerPrefs.DeleteAll();
	}
}
