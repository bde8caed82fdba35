/*
 * Drives the main menu. Start folds any pending innings stats into career and season totals,
 * clears the quick-play stadium and unlocks quick play once a player exists. Button handlers
 * switch between two button groups and start a new or continued career, quick play or practice.
 * For loading-screen routes they give the target screen name to the persistent detail object and
 * then load loadingscreen. Sound, sharing and leaderboard calls go to the Sound_Obj object found
 * by name, which most of them require to exist.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Text;
using System.Collections.Generic;

public class mainMenuEvents : resetAllPrefab
{
	public GameObject countinue_btn;
	public GameObject detail;
	public GameObject practice;
	public GameObject btnGroup1;
	public GameObject btnGroup2;
	private bool isNew;
	public GameObject alort_delete;
	public GameObject lock_quick_obj;
	private static Dictionary<string, int> zr;
	private string profile_id = string.Empty;

	void Start ()
	{
		profile_id = PlayerPrefs.GetString ("Profile_id");
		checksystem ();
		Time.timeScale = 1;
		// Match counts are raised to at least the innings count, so no total shows more innings
		// than matches.
		if (PlayerPrefs.GetInt (profile_id + "SeasonInns") > PlayerPrefs.GetInt (profile_id + "Seasonmatches")) {
			PlayerPrefs.SetInt (profile_id + "Seasonmatches", PlayerPrefs.GetInt (profile_id + "SeasonInns"));
		}
		// Eleven stat slots, j from 0 to 10, each kept under keys ending in j.
		for (int j=0; j<=10; j++) {
			if (PlayerPrefs.GetInt (profile_id + "innsCount" + j) > PlayerPrefs.GetInt (profile_id + "matchCount" + j)) {
				PlayerPrefs.SetInt (profile_id + "matchCount" + j, PlayerPrefs.GetInt (profile_id + "innsCount" + j));
			}
			// A pending innings is folded in when it scored runs or faced balls.
			if (PlayerPrefs.GetInt (profile_id + "tempScore" + j) > 0 || PlayerPrefs.GetInt (profile_id + "tempBalls" + j) > 0) {
				PlayerPrefs.SetInt (profile_id + "runscount" + j, PlayerPrefs.GetInt (profile_id + "runscount" + j) + PlayerPrefs.GetInt (profile_id + "tempScore" + j));
				PlayerPrefs.SetInt (profile_id + "SeasonScore", PlayerPrefs.GetInt (profile_id + "SeasonScore") + PlayerPrefs.GetInt (profile_id + "tempScore" + j));
				PlayerPrefs.SetInt (profile_id + "ballfaced" + j, PlayerPrefs.GetInt (profile_id + "ballfaced" + j) + PlayerPrefs.GetInt (profile_id + "tempBalls" + j));
				PlayerPrefs.SetInt (profile_id + "Seasonballfaced", PlayerPrefs.GetInt (profile_id + "Seasonballfaced") + PlayerPrefs.GetInt (profile_id + "tempBalls" + j));
				// Only one milestone is counted per innings: 120 counts a hundred, 75 a fifty, 35
				// a thirty and 29 nothing.
				if (PlayerPrefs.GetInt (profile_id + "tempScore" + j) >= 100) {
					PlayerPrefs.SetInt (profile_id + "100s" + j, PlayerPrefs.GetInt (profile_id + "100s" + j) + 1);
					PlayerPrefs.SetInt (profile_id + "Seasonhundreds", PlayerPrefs.GetInt (profile_id + "Seasonhundreds") + 1);
				} else if (PlayerPrefs.GetInt (profile_id + "tempScore" + j) >= 50) {
					PlayerPrefs.SetInt (profile_id + "50s" + j, PlayerPrefs.GetInt (profile_id + "50s" + j) + 1);
					PlayerPrefs.SetInt (profile_id + "Seasonfifty", PlayerPrefs.GetInt (profile_id + "Seasonfifty") + 1);
				} else if (PlayerPrefs.GetInt (profile_id + "tempScore" + j) >= 30) {
					PlayerPrefs.SetInt (profile_id + "30s" + j, PlayerPrefs.GetInt (profile_id + "30s" + j) + 1);
				}
				if (PlayerPrefs.GetInt (profile_id + "highestrun" + j) < PlayerPrefs.GetInt (profile_id + "tempScore" + j)) {
					PlayerPrefs.SetInt (profile_id + "highestrun" + j, PlayerPrefs.GetInt (profile_id + "tempScore" + j));
				}
				if (PlayerPrefs.GetInt (profile_id + "tempScore" + j) > PlayerPrefs.GetInt (profile_id + "SeasonHS")) {
					PlayerPrefs.SetInt (profile_id + "SeasonHS", PlayerPrefs.GetInt (profile_id + "tempScore" + j));
				}
				// An innings saved as not out ("n") is taken back off both not-out totals and
				// marked "y", so it is reversed only once.
				if (PlayerPrefs.GetString (profile_id + "playerOutState" + j) == "n") {
					PlayerPrefs.SetInt (profile_id + "notout" + j, PlayerPrefs.GetInt (profile_id + "notout" + j) - 1);
					PlayerPrefs.SetInt (profile_id + "Seasonnotout", PlayerPrefs.GetInt (profile_id + "Seasonnotout") - 1);
					PlayerPrefs.SetString (profile_id + "playerOutState" + j, "y");
				}
				// Appends to the slot's score history. A counter of 3 becomes 4, and the score is
				// stored as myscore_<j>_4.
				PlayerPrefs.SetInt (profile_id + "score_store_player" + j, PlayerPrefs.GetInt (profile_id + "score_store_player" + j) + 1);
				PlayerPrefs.SetInt (profile_id + "myscore_" + j + "_" + PlayerPrefs.GetInt (profile_id + "score_store_player" + j), PlayerPrefs.GetInt (profile_id + "tempScore" + j));
				// Zeroing the pending values keeps a later Start from adding the same innings
				// twice.
				PlayerPrefs.SetInt (profile_id + "tempScore" + j, 0);
				PlayerPrefs.SetInt (profile_id + "tempBalls" + j, 0);
			}

		}

		btnGroup1.GetComponent<Animator> ().SetBool ("ZoomIn", true);
		// Cleared so LoadNextScreen only uses a stadium set after this menu was opened.
		PlayerPrefs.SetString ("QuickplayStadium", string.Empty);
		if (PlayerPrefs.GetString (profile_id + "player_Name") != string.Empty) {
			lock_quick_obj.SetActive (false);
		} 
	}
	public void showcountinueBtn ()
	{
		if (PlayerPrefs.GetString (profile_id + "player_Name") == string.Empty) {
			// isNew is only set here and never cleared, so once true the continue button stays
			// hidden for this component's lifetime.
			isNew = true;
		}
		if (!isNew) {
			countinue_btn.SetActive (true);
		} else {
			countinue_btn.SetActive (false);
		}
	}
	public void loadprofileScreen ()
	{
		// detail is kept across the load so it can carry the target screen name into the loading
		// screen.
		DontDestroyOnLoad (detail);
		detail.SendMessage ("nextActiveScreen", "profileScreen");
		SceneManager.LoadScene ("loadingscreen");
	}
	public void createnewcarrer ()
	{
		resetAllData ();
		DontDestroyOnLoad (detail);
		detail.SendMessage ("nextActiveScreen", "NewCareer");
		SceneManager.LoadScene ("loadingscreen");
	}

	public void movetoQuickplay ()
	{
		// Start_Anim_menu sets this flag back to false on any menu action.
		GameObject.Find("Sound_Obj").GetComponent<Sound_Play>().quickplayenabled = true;
		DontDestroyOnLoad(detail);
		detail.SendMessage("nextActiveScreen","Quickplay");
		SceneManager.LoadScene("loadingscreen");

	}
	public void music_onoff(bool isOn){
		if(isOn)
		{
			// The music and sound toggles send nothing when no Sound_Obj exists.
			if(GameObject.Find("Sound_Obj"))
				GameObject.Find("Sound_Obj").SendMessage("On_Music");
		}
		else{
			if(GameObject.Find("Sound_Obj"))
				GameObject.Find("Sound_Obj").SendMessage("Off_Music");

		}
	}
	public void sound_onoff(bool isOn){
		if(isOn)
		{
			if(GameObject.Find("Sound_Obj"))
				GameObject.Find("Sound_Obj").SendMessage("On_Sound");
		}
		else{
			if(GameObject.Find("Sound_Obj"))
				GameObject.Find("Sound_Obj").SendMessage("Off_Sound");
			
		}
	}
	public void startPracticeMatch ()
	{
		Time.timeScale = 1;
		GameObject.Find ("Sound_Obj").SendMessage ("PlayEffect", "menutrans");
		// Practice loads directly, skipping the loading screen and the detail object.
		SceneManager.LoadScene(


			"Practice");
	}
	public void ClickSounds ()
	{
		GameObject.Find ("Sound_Obj").SendMessage ("PlayEffect", "click");
	}
	public void MenutransSounds ()
	{
		GameObject.Find ("Sound_Obj").SendMessage ("PlayEffect", "menutrans");
	}

	/// <summary>
	/// Entry point for mainmenuClickEvents. Every call first clears quick play, restores time,
	/// marks the level-up as shown and plays the transition sound, and an unknown item stops after
	/// that.
	/// </summary>
	public void Start_Anim_menu (string menuItem)
	{
		GameObject.Find("Sound_Obj").GetComponent<Sound_Play>().quickplayenabled = false;
		Time.timeScale = 1;
		PlayerPrefs.SetString (profile_id + "islevelupshown", "y");
		MenutransSounds();
		switch (menuItem) {
		case "mycareer":
			{
				btnGroup1.SetActive (false);
				btnGroup2.SetActive (true);
				showcountinueBtn ();
			}
			break;
		case "back":
			{
				btnGroup1.SetActive (true);
				btnGroup2.SetActive (false);
				showcountinueBtn ();
			}
			break;
		case "newcarrer":
			{
				// A new career starts directly only when no player exists; otherwise a delete
				// confirmation is shown.
				if (PlayerPrefs.GetString (profile_id + "player_Name") == string.Empty) {
					createnewcarrer ();
				} else {
					alort_delete.SetActive(true);
				}
			}
			break;
		case "countinue":
			{
				loadprofileScreen ();
			}
			break;
		}
	}

	public void showLeaderBoard(){
		Time.timeScale = 1;
		GameObject.Find ("Sound_Obj").SendMessage ("PlayEffect", "menutrans");
		GameObject.Find ("Sound_Obj").SendMessage ("ShowLeaderboard");
	}
	public void showAchievements(){
		Time.timeScale = 1;
		GameObject.Find ("Sound_Obj").SendMessage ("PlayEffect", "menutrans");
		GameObject.Find ("Sound_Obj").SendMessage("ShowAchievement");
	}
	/// <summary>
	/// Both share buttons call the same Shareplayer method.
	/// </summary>
	public void fbShare(){
		GameObject.Find("Sound_Obj").GetComponent<FBScript>().Shareplayer();		
	}
	public void tweetShare(){
		GameObject.Find("Sound_Obj").GetComponent<FBScript>().Shareplayer();		
	}
	public void New_Music_Onout(){
		PlayerPrefs.SetString("newmusic","its on");
		GameObject.Find("Sound_Obj").GetComponent<Sound_Play>().CheckRollMusi();
	}
	public void New_Music_Offout(){
		PlayerPrefs.SetString("newmusic","its off");
		GameObject.Find("Sound_Obj").GetComponent<Sound_Play>().CheckRollMusi();
	}
	private void checksystem(){
		GameObject.Find("Sound_Obj").GetComponent<Sound_Play>().CheckRollMusi();
	}
	
}
