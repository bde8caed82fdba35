/*
 * Runs the loading screen between scenes. Start shows a random fact and picture, then passes this
 * object to the GameDetail object in a GetNextScreen message. LoadNextScreenName picks the real
 * scene. For playgame and nightgame that scene becomes a ground chosen from saved PlayerPrefs. It
 * then sets quality from memory and starts an async load held back from activation. Update copies
 * the progress into the slider. Once loadtime reaches 0.99, it lets the scene activate and then
 * either removes the loading objects or, for playgame, shows the how-to-play panel with time
 * frozen until removeloadscreen is called.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class LoadNextScreen : LoadingChanger
{
	public GameObject root;
	private string currentscreen = string.Empty;
	public Slider meater;
	/// <summary>
	/// Seconds the progress bar takes to fill. The coroutine adds 2 for menus (7 s in all) or 17
	/// for matches (22 s in all).
	/// </summary>
	private int load_Time = 5;
	private string[] ausgroundnames = new string[] {
		"perth",
		"adelaide",
		"sydney",
		"brisbane",
		"sydney city",
		"melbourne",
		"melbourne city",
		"hobart"
	};
	private string[] indiangroundnames = new string[] {
		"chennai",
		"delhi",
		"punjab",
		"kolkata",
		"mumbai",
		"rajasthan",
		"bangalore",
		"hyderabad",
		"gujarat",
		"pune"
	};
	private string[] englandgroundnames = new string[] {
		"old_trafford_stadium",
		"lordsground",
		"trentbridge_stadium",
		"Headingly",
		"London_Oval",
	};
	private string profile_id = string.Empty;
	/// <summary>
	/// Progress from 0 to 1. It grows by Time.deltaTime / load_Time each frame, so it is unrelated
	/// to the real load progress and stops while timeScale is 0.
	/// </summary>
	private float loadtime = 0.01f;
	void Start ()
	{
		profile_id = PlayerPrefs.GetString ("Profile_id");
		// Frees assets left from the previous scene before the next one is requested.
		Resources.UnloadUnusedAssets ();
		ChangeScreen ();
		gamedetail = GameObject.Find ("GameDetail");
		gamedetail.SendMessage ("GetNextScreen", this.gameObject);
	}
	IEnumerator LoadNextScreenName (string scenename)
	{
		// The old GameDetail object is destroyed, while the loading root and this object survive
		// the load until removeloadscreen destroys them.
		Destroy (gamedetail);
		DontDestroyOnLoad (root);
		DontDestroyOnLoad (this.gameObject);

		if (scenename == string.Empty)
			scenename = "profileScreen";

		// Keeps the requested name, because scenename is replaced by a ground for matches while
		// Update and removeloadscreen still test for playgame.
		currentscreen=scenename;

		if (scenename != "playgame" && scenename != "nightgame")
			load_Time += 2;
		else {
			load_Time += 17;
			scenename = "general";
			

			if (PlayerPrefs.GetString ("currentPlayStatus_ipl") == "home") {
				scenename = PlayerPrefs.GetString ("myTeam").ToLower ();
			}  else { 
				scenename = PlayerPrefs.GetString ("myOpp").ToLower ();
			}
			// For these tournaments the country follows the saved year. Every year first gives
			// australia, even years override to india and multiples of 3 override to england, so 6
			// gives england, 4 gives india and 5 gives australia.
			if (PlayerPrefs.GetString (profile_id + "currentTurnament") == "div1u19wct20" || PlayerPrefs.GetString (profile_id + "currentTurnament") == "div2u19wct20" || PlayerPrefs.GetString (profile_id + "currentTurnament") == "div3u19wct20" || PlayerPrefs.GetString (profile_id + "currentTurnament") == "nationworldcupt20") {
				if (PlayerPrefs.GetInt (profile_id + "currentYear") % 1 == 0) {
					scenename = "australia";
				}
				if (PlayerPrefs.GetInt (profile_id + "currentYear") % 2 == 0) {
					scenename = "india";
				}
				if (PlayerPrefs.GetInt (profile_id + "currentYear") % 3 == 0) {
					scenename = "england";
				}
			}

			// A state match uses the player's own country, overriding the team and tournament
			// choice.
			if (PlayerPrefs.GetString ("isStatematch") == "y") {
				scenename = PlayerPrefs.GetString (profile_id + "player_Country").ToLower ();
			}

			if (scenename == "australia") {
				// Random.Range with ints excludes the upper bound, so 0..7 reaches all eight
				// Australian grounds.
				scenename = ausgroundnames [Random.Range (0, ausgroundnames.Length)];
			} else if (scenename == "india") {
				// Upper bound 10 reaches indices 0..9, all ten Indian grounds.
				scenename = indiangroundnames [Random.Range (0, indiangroundnames.Length)];
			} else if (scenename == "england") {
				// Upper bound 5 reaches indices 0..4, all five English grounds.
				scenename = englandgroundnames [Random.Range (0, englandgroundnames.Length)];
			} else if (PlayerPrefs.GetString ("myCountryDress") != "nil" || PlayerPrefs.GetString ("isStatematch") == "y") {
				// Names without a ground list fall back to general when a country dress is set or
				// in a state match. Outside ipl and aus_league they otherwise become divStadium,
				// and for those two leagues the team name stays as the scene name.
				scenename = "general";
			} else if (PlayerPrefs.GetString (profile_id + "currentTurnament") != "ipl" && PlayerPrefs.GetString (profile_id + "currentTurnament") != "aus_league") {
				scenename = "divStadium";
			}

			PlayerPrefs.SetString (profile_id + "oppfornews", PlayerPrefs.GetString ("myOpp"));

			// Sample and practice matches always use divStadium unless a later override applies.
			if (PlayerPrefs.GetString (profile_id + "currentresultsetprefab") == "samplematch" || PlayerPrefs.GetString (profile_id + "currentresultsetprefab") == "Practice") {
				scenename = "divStadium";
			}

			// Only ipl and aus_league get a name here. For any other tournament the keys become
			// profile_id + "winner__stadium" and "runner__stadium".
			string turnamentname = string.Empty;
			if (PlayerPrefs.GetString (profile_id + "currentTurnament") == "ipl") {
				turnamentname = "ipl";
			}
			if (PlayerPrefs.GetString (profile_id + "currentTurnament") == "aus_league") {
				turnamentname = "ausLeague";
			}

			// A winner or final fixture reuses a stored stadium only when one was saved, so an
			// empty value keeps the earlier choice.
			if (PlayerPrefs.GetString (profile_id + "currentresultsetprefab") == "winner" && PlayerPrefs.GetString (profile_id + "winner_" + turnamentname + "_stadium") != string.Empty) {
				scenename = PlayerPrefs.GetString (profile_id + "winner_" + turnamentname + "_stadium");
			} else if (PlayerPrefs.GetString (profile_id + "currentresultsetprefab") == "final1" || PlayerPrefs.GetString (profile_id + "currentresultsetprefab") == "final2") {
				if (PlayerPrefs.GetString (profile_id + "runner_" + turnamentname + "_stadium") != string.Empty) {
					scenename = PlayerPrefs.GetString (profile_id + "runner_" + turnamentname + "_stadium");
				}
			}

			// A quick-play stadium beats every earlier choice, and mainMenuEvents clears it on
			// each main menu Start.
			if (PlayerPrefs.GetString ("QuickplayStadium") != string.Empty) {
				scenename = PlayerPrefs.GetString ("QuickplayStadium");
			}
			// The chosen ground is saved for other scripts before the name is used to load.
			PlayerPrefs.SetString (profile_id + "typeofground", scenename);
		}	
		// Quality level: NewCareer always gets 2, and otherwise under 700 MB of system memory
		// gives 0, under 1500 MB gives 1 and anything more gives 2.
		if (scenename == "NewCareer")
		{
			QualitySettings.SetQualityLevel(2);
		}
		else
		{
				if(SystemInfo.systemMemorySize < 700)
				{
					QualitySettings.SetQualityLevel(0);
				}
				else if(SystemInfo.systemMemorySize < 1500)
				{
					QualitySettings.SetQualityLevel(1);
				}
				else
				{
					QualitySettings.SetQualityLevel(2);
				}

			}

	
		PlayerPrefs.SetString ("current_scene_name", scenename);
		async = SceneManager.LoadSceneAsync (scenename);
		// Holding activation keeps the new scene from replacing the loading screen before the bar
		// reaches 0.99, and Update releases it.
		async.allowSceneActivation = false;
		// isDone stays false while activation is held, so the loop runs until Update sets
		// allowSceneActivation and the load finishes.
		while (!async.isDone || loadtime <= 0.99f) {
			loadtime += Time.deltaTime / load_Time; 

			// The dots cycle every tenth of progress. At 0.53 the digit is 3, giving one dot; at
			// 0.55 it is 5, giving two; at 0.58 it is 8, giving three.
			if (loadtime * 100f % 10f < 4f) {
				loading_anim.text = "Loading.";
			} else if (loadtime * 100f % 10f < 7f) {
				loading_anim.text = "Loading..";
			} else {			
				loading_anim.text = "Loading...";
			}
			yield return 0; 
		}	
	}
	void Update ()
	{
		if (isHowtoplayVisible) {
			// Reapplied every frame while the how-to-play panel is open, which also freezes
			// loadtime.
			Time.timeScale = 0f;
		}
		if (!isloaded) {
			if (async == null) {
				return;
			}
				meater.value = loadtime;
				// The first frame at 0.99 only releases activation, and later frames finish the
				// switch.
				if (loadtime >= 0.99f && !async.allowSceneActivation) {
					async.allowSceneActivation = true;		
				} else if (loadtime >= 0.99f) {			
				// Menus and nightgame close at once. Only playgame shows how-to-play first, and it
				// sets isloaded so this branch runs once.
				if(currentscreen!="playgame"){
						removeloadscreen();
				}else{
					isHowtoplayVisible = true;
					isloaded = true;
					HowtoPlay.SetActive (true);
					LoadingPanel.SetActive (false);		
					Time.timeScale = 0f;
				}
			}
		} 
	} 
	public GameObject HowtoPlay;
	public GameObject LoadingPanel;
	AsyncOperation async;
	bool isloaded;
	public Text loading_anim;
	GameObject gamedetail;
	bool isHowtoplayVisible;
	public void removeloadscreen ()
	{
		// The match scene must contain Sound_Obj here, because Find is used without a check.
		if (currentscreen == "playgame")
		{
			GameObject.Find ("Sound_Obj").SendMessage ("Resetrunvoice");
			GameObject.Find ("Sound_Obj").SendMessage ("DisorEnableamibancevioce", true);
			GameObject.Find ("Sound_Obj").SendMessage ("changeMusic",string.Empty);				
		}
		isHowtoplayVisible = false;
		Time.timeScale = 1;
		// Restoring timeScale before destroying lets the match run normally once the panel is
		// gone.
		async.allowSceneActivation = true;
		Destroy (root);
		Destroy (this.gameObject);
	}
	public void ClickSounds ()
	{
		GameObject.Find ("Sound_Obj").SendMessage ("PlayEffect", "click");
	}
	public void MenutransSounds ()
	{
	}
	public void gameplaymusic ()
	{
		GameObject.Find ("Sound_Obj").SendMessage ("changeMusic", "game");
		GameObject.Find ("Sound_Obj").SendMessage ("PlayEffect", "entry");
	}
}
