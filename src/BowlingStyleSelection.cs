using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bowling style and hand chosen on the new career form, stored for the squads under the
/// profile read when the form opened (the form wipes all data before it submits).
/// </summary>
public class BowlingStyleSelection : MonoBehaviour
{
	public Text bowlingstyle;
	public Text bowlinghand;
	string profile_id = string.Empty;

	void Start ()
	{
		profile_id = PlayerPrefs.GetString ("Profile_id");
	}

	public void SubmitStyle()
	{
		PlayerPrefs.SetString (profile_id + "myBowlingStyle", bowlingstyle.text.ToLower ());
		PlayerPrefs.SetString (profile_id + "myBowlingHand", bowlinghand.text.ToLower ());
	}
}
