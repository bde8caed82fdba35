using UnityEngine;

/// <summary>
/// The zoom camera that follows the play; a fielder's throw locks its field of view.
/// </summary>
public class gamezoomcam : MonoBehaviour
{
	public bool isFovLock;

	void fn_fovlock()
	{
		isFovLock = true;
	}

	/// <summary>The keeper has the throw: its zoom is off, the field of view free again.</summary>
	void Throwzoomoff()
	{
		isFovLock = false;
	}
}
