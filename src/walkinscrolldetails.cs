/*
 * Fills a batsman's walk-in card from saved preferences for the current profile and match id. It
 * shows name, age, batting hand, level, career counts, average and highest score, or dashes and
 * the quick batsman's name in a sample match. The flag follows whose innings it is, and exitScroll
 * times the card's image.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class walkinscrolldetails : changeFlag
{

	public Image flag;
	public Sprite[] flaglist;
	public Text playername,age,batingstyle,level,mat,inn,runs,fifty,hundred,hs,avg;
	public RuntimeAnimatorController control;
	private string profile_id = string.Empty;
	void Start ()
	{
		profile_id = PlayerPrefs.GetString ("Profile_id");
		mat.GetComponent<Text>().text = string.Empty;
		inn.GetComponent<Text>().text = string.Empty;
		runs.GetComponent<Text>().text = string.Empty;
		fifty.GetComponent<Text>().text = string.Empty;
		hundred.GetComponent<Text>().text = string.Empty;
		hs.GetComponent<Text>().text = string.Empty;
		avg.GetComponent<Text>().text = string.Empty;
		int mid = PlayerPrefs.GetInt ("mid");
		playername.text= PlayerPrefs.GetString (profile_id+"player_Name");
		// Age shown is the stored age plus the stored current year value.
		age.text = ( PlayerPrefs.GetInt (profile_id+"myAge") + PlayerPrefs.GetInt (profile_id+"currentYear")).ToString();
		if (PlayerPrefs.GetString (profile_id+"player_batting_style").ToLower () == "right") {
			batingstyle.text = "RHB";
		} else {
			batingstyle.text = "LHB";
		}
		level.text = getTourName ();

		mat.text = (PlayerPrefs.GetInt (profile_id+"matchCount" + mid)+string.Empty);
		runs.text = (PlayerPrefs.GetInt (profile_id+"runscount" + mid) +string.Empty);
		inn.text = (PlayerPrefs.GetInt (profile_id+"innsCount" + mid) + string.Empty);
		// When the stored innings count is positive, the count shown is one less: 5 stored shows
		// 4.
		if (PlayerPrefs.GetInt (profile_id+"innsCount" + mid) > 0)
		{
			inn.text = (PlayerPrefs.GetInt (profile_id+"innsCount" + mid) - 1) + string.Empty;
		}
		float currAvg = 0;
		// Average divides runs by dismissals (innings minus not-outs) in integer math scaled by
		// 100, then divides by 100 as float: 250 runs, 4 innings and 1 not out give 25000/3=8333,
		// shown as 83.33. With no dismissals, total runs are shown.
		if (PlayerPrefs.GetInt (profile_id+"innsCount" + mid) > PlayerPrefs.GetInt (profile_id+"notout" + mid)) {
			currAvg = (PlayerPrefs.GetInt (profile_id+"runscount" + mid) * 100 / (PlayerPrefs.GetInt (profile_id+"innsCount" + mid) - PlayerPrefs.GetInt (profile_id+"notout" + mid)));
			avg.text = (currAvg / 100) + string.Empty;
		} else {
			avg.text = (PlayerPrefs.GetInt (profile_id+"runscount" + mid) + string.Empty);
		}
		fifty.text = (PlayerPrefs.GetInt (profile_id+"50s" + mid) + string.Empty);
		hundred.text = (PlayerPrefs.GetInt (profile_id+"100s" + mid) + string.Empty);
		hs.text = (PlayerPrefs.GetInt (profile_id+"highestrun" + mid) +string.Empty);
		hs.text = hs.text + PlayerPrefs.GetString (profile_id+"highestrun_state"+mid);
		// A sample match overwrites every stat filled in above, so this check must stay after
		// them.
		if (PlayerPrefs.GetString (profile_id+"currentresultsetprefab") == "samplematch") {
			mat.text ="-";
			runs.text ="-";
			inn.text = "-";
			avg.text = "-";
			playername.text = PlayerPrefs.GetString ("new_batsman_quick");
			age.text = "-";
			fifty.text= "-";
			hundred.text = "-";
			hs.text = "-";
			if (PlayerPrefs.GetString ("new_batsman_hand_quick").ToLower () == "right") {
				batingstyle.text = "RHB";
			} else {
				batingstyle.text = "LHB";
			}
		}

		// The flag comes from myTeam while the current innings is the player's, otherwise from
		// myOpp; the id indexes flaglist.
		if(PlayerPrefs.GetInt("currentInnings")==PlayerPrefs.GetInt("MyInnings"))
		{
			if (flag) {
				flag.sprite = flaglist [getFlagId (PlayerPrefs.GetString ("myTeam"))];
			}
		}
		else
		{
			if (flag) {
				flag.sprite = flaglist [getFlagId (PlayerPrefs.GetString ("myOpp"))];
			}
		}

		gameObject.SendMessage("exitScroll");

} 
	/// <summary>
	/// Shows the card image after 2 seconds, hides it 13 seconds later, then swaps in the control
	/// animator.
	/// </summary>
	IEnumerator exitScroll()
	{
		yield return new WaitForSeconds(2);
		gameObject.GetComponent<Image>().enabled=true;
		yield return new WaitForSeconds(13);
		gameObject.GetComponent<Image>().enabled=false;
		gameObject.GetComponent<Animator>().runtimeAnimatorController=control;
	}

}
