/*
 * Handles the new-career form. nameCheck requires a first and then a last name. Submittutorcheck
 * either proceeds or shows the submit box until nextcheck sets tutoriyes. gotomycarrer resets the
 * profile, saves the entered details under profile-prefixed keys and goes through the loading
 * screen to MyCareer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class SubmitDetail : resetAllPrefab {
	public Text lname;
	public Text fname;
	public Text countryname;
	public string statename;
	public Text battingstyle;
	public GameObject submit;
	public Text missName;
	public GameObject missname_alortbox;
	public GameObject submitbox;
	public GameObject detail;
	string profile_id_submit = string.Empty;

	void Start ()
	{
		profile_id_submit = PlayerPrefs.GetString ("Profile_id");
		Time.timeScale = 1;
		missname_alortbox.SetActive (false);
		submitbox.SetActive (false);
	}

	public void nameCheck(){
		// A missing first name is reported before a missing last name, so only one message shows
		// at a time.
		if(fname.text==string.Empty){
			missName.text = "Enter Your First Name ";
			missname_alortbox.SetActive(true);
			submit.SetActive(false);
		}
		else if(lname.text==string.Empty){
			missName.text = "Enter Your Last Name ";
			missname_alortbox.SetActive(true);
			submit.SetActive(false);
		}
		else{
			Submittutorcheck();
		}
	}


	public void gotoMainmenu ()
	{
		detail.SendMessage("nextActiveScreen","MainMenu");
		SceneManager.LoadScene ("loadingscreen");
	}

	public void gotomycarrer ()
	{
		// The reset runs first so the values written below are not wiped by it.
		resetAllData ();
		
		// Requires a BowlingStyleSelection component on this same object.
		GetComponent<BowlingStyleSelection>().SubmitStyle();
		
		// The display name keeps a trailing space after the first name.
		PlayerPrefs.SetString (profile_id_submit + "player_Name", fname.text + " ");
		PlayerPrefs.SetString (profile_id_submit + "player_first_Name", fname.text);
		PlayerPrefs.SetString (profile_id_submit + "player_last_Name", lname.text);
		PlayerPrefs.SetString (profile_id_submit + "tutname", fname.text);
		PlayerPrefs.SetString (profile_id_submit + "player_batting_style", battingstyle.text);
		PlayerPrefs.SetString (profile_id_submit + "iscarrerStart", string.Empty);
		PlayerPrefs.SetString (profile_id_submit + "player_Country", countryname.text);
		PlayerPrefs.SetString (profile_id_submit + "player_State", statename);
		
		// detail must survive the scene change to carry the nextActiveScreen target into the
		// loading screen.
		DontDestroyOnLoad(detail);
		PlayerPrefs.SetString (profile_id_submit + "offers_team", string.Empty);
		detail.SendMessage("nextActiveScreen","MyCareer");
		SceneManager.LoadScene ("loadingscreen");

	}
	public void backtomainmenu ()
	{
		DontDestroyOnLoad(detail);
		detail.SendMessage("nextActiveScreen","MainMenu");
		SceneManager.LoadScene ("loadingscreen");
	}
	
	private bool tutoriyes;
	public void TypeSounds ()
	{
		GameObject.Find ("Sound_Obj").SendMessage ("PlayEffect", "type");

	}

	public void ClickSounds ()
	{
		GameObject.Find ("Sound_Obj").SendMessage ("PlayEffect", "click");
	}

	public void MenutransSounds ()
	{
		GameObject.Find ("Sound_Obj").SendMessage ("PlayEffect", "menutrans");
	}


	public void Submittutorcheck ()
	{
		if (tutoriyes) {
			// SendMessage reaches every component on this object, this one's gotomycarrer
			// included.
			base.gameObject.SendMessage("gotomycarrer");
		}

		if(!tutoriyes)
		{
			submitbox.SetActive(true);
			submit.SetActive(false);
		}
	}
	public void nextcheck ()
	{
		tutoriyes = true;

	}
	
	
}
