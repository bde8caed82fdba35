using UnityEngine;

public class ChangeGameSkybox : MonoBehaviour
{
	public void skyboxChange(int index)
	{
	}
}
