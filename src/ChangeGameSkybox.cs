/*
 * Picks one of the skyboxes by index and keeps it in skybox.
 */
using UnityEngine;

public class ChangeGameSkybox : MonoBehaviour
{
	public Material[] skyboxes;
	public Material skybox;

	public void skyboxChange(int index)
	{
		skybox = skyboxes[index];
	}
}
