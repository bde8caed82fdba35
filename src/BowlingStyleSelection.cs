using UnityEngine;

public class BowlingStyleSelection : MonoBehaviour
{
	public void SubmitStyle()
	{
	}
}
