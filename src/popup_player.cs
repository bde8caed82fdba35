using UnityEngine;

/// <summary>
/// The tutorial popup of the match (popup_player_box): its animation brings the line in and out.
/// </summary>
public class popup_player : MonoBehaviour
{
	public void Start_popup()
	{
		GetComponent<Animator>().Play("popup");
	}
}
