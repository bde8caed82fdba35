/*
 * Fills a dismissed batsman's walk-out card from saved preferences: name, runs, balls faced, fall
 * of wicket and strike rate. A sample match uses the last-wicket quick values. The flag follows
 * whose innings it is, and exitScroll reveals the card, sets the dismissal type and later hides
 * it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class walkout_scroll_detail : changeFlag {
	public Image flag;
	public Text playername,total_run,out_type,ballfaced,fow,strikerate;
	public Sprite[] flaglist;
	public RuntimeAnimatorController control;
	private int run,ball_faced;
	private string profile_id = string.Empty;
	void Start_update () {
		profile_id = PlayerPrefs.GetString ("Profile_id");
		playername.GetComponent<Text>().text = string.Empty;
		total_run.GetComponent<Text>().text = string.Empty;
		out_type.GetComponent<Text>().text= string.Empty;
		ballfaced.GetComponent<Text>().text= string.Empty;
		fow.GetComponent<Text>().text= string.Empty;
		strikerate.GetComponent<Text>().text = string.Empty;
		playername.text= PlayerPrefs.GetString (profile_id+"player_Name");
		run = PlayerPrefs.GetInt (profile_id+"playercurrentrun");
		ball_faced = PlayerPrefs.GetInt (profile_id+"playercurrentballfaced");
		// A sample match replaces the profile's name, runs and balls with the last-wicket quick
		// values.
		if (PlayerPrefs.GetString (profile_id+"currentresultsetprefab") == "samplematch") {
			playername.text = PlayerPrefs.GetString ("lastWk_batsman_quick");
			run = PlayerPrefs.GetInt ("lastWk_batsman_run");
			ball_faced = PlayerPrefs.GetInt ("lastWk_batsman_ball");
		}
		total_run.text = run+string.Empty;
		ballfaced.text = "Ball Faced : "+ball_faced+string.Empty;
		fow.text = PlayerPrefs.GetString ("fow_walkout");
		// Strike rate is runs per 100 balls, truncated to two decimals: 37 runs off 29 balls give
		// 370000/29=12758, shown as 127.58. With zero balls the field is left empty instead of
		// dividing by zero.
		if (ball_faced > 0) {
			strikerate.text = "Strike Rate : " + (run * 10000 / ball_faced / 100f) + string.Empty;
		} else {
			strikerate.text = string.Empty;
		}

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

	IEnumerator exitScroll()
	{
		// The image appears after 1 second along with the wicket type, hides 9 seconds later, then
		// the control animator is set.
		yield return new WaitForSeconds(1);
		gameObject.GetComponent<Image>().enabled=true;
		out_type.text = PlayerPrefs.GetString("myWkttype");
		yield return new WaitForSeconds(9);
		gameObject.GetComponent<Image>().enabled=false;
			gameObject.GetComponent<Animator>().runtimeAnimatorController=control;
	}
}
