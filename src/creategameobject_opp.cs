/*
 * Runs the cutscenes and decides when the match UI canvas is visible while the innings in progress
 * is not the one stored as "MyInnings". Callers start LoadCutScene with a key such as
 * "batsmanentry", "partnership" or "overend". It spawns the prefab for that key, plays a sound and
 * often hands the spawned object to the skip button. Shared flags (isCutsceneRun, logo_freez,
 * isDisable_ui, uiEnabled, Enable_ui_warmup, ispartnershipGenerated) are set by the cutscenes and
 * short timer coroutines. Update and canvas_active_state read those flags every frame to force the
 * canvas off or on. The file also keeps a parked copy of the stumps for swapping in, and paces ads
 * by ball count.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.Collections.Generic;
public class creategameobject_opp : MonoBehaviour {
	/// <summary>
	/// Live stump instance created by ResetStumbs; storeCurrentStump clones it and destroy_stump
	/// moves it back to the origin.
	/// </summary>
	private GameObject stumbs;
	//ui related gameobject
	public GameObject batsmanentryprefab;
	public GameObject walk_in_detail_show;
	public GameObject walk_out_detail_show;
	public GameObject bowler_scroll_show;
	public GameObject fifty_hundred_show;
	public Text popup_player_info;
	public GameObject popup_player_box;
	private GameObject Sound_Obj;
	public GameObject logo_Canvas;
	private GameObject skip_obj;
	private bool logo_freez;
	public GameObject umpireentryprefab;
	private GameObject logo_freez_obj;
	private GameObject logo_freez_obj1;
	public GameObject skip_btn;
	public GameObject batsmanwalkoutprefab;
	public GameObject logoprefab_freez;
	public GameObject hundredprefab;
	public GameObject overendprefab;
	public GameObject bowlerwarmup;
	public GameObject partnershipPrefab;
	private bool ispartnershipGenerated;
	public GameObject fiftyprefab;
	public GameObject partnership_Show;
	private GameObject overendplayer;

	public GameObject unityAdsObj;

	/// <summary>
	/// Lets the "isFirstEntry" pref be written as "y" only on the first batsman entry cutscene in
	/// this component's lifetime.
	/// </summary>
	private bool isFirstEntry = true;
	/// <summary>
	/// True only during the 2.5 seconds after a bowler warm-up starts; Update then forces the
	/// canvas on unless a partnership cutscene is playing.
	/// </summary>
	private bool Enable_ui_warmup;

	public GameObject canvas_Obj;
	public GameObject Stadium;
	/// <summary>
	/// Set while the stadium carries an extra half-turn from stadiumRotateOnCutScene that has not
	/// yet been undone.
	/// </summary>
	private bool isstadiumRotChange;
	/// <summary>
	/// Flipped at every over end by StadiumRotationChk; while true, cutscenes also turn the stadium
	/// half a turn.
	/// </summary>
	private bool isstadiumRotate;
	public GameObject select_dialog;
	public GameObject select_tut_obj;

	/// <summary>
	/// Raised for 2 or 8 seconds by the DisableUI coroutines; Update keeps the canvas hidden while
	/// it is set.
	/// </summary>
	private bool isDisable_ui;
	private string profile_id=string.Empty;
	/// <summary>
	/// Cleared while a frozen logo is being removed; Update then also hides the scroll-detail
	/// canvas.
	/// </summary>
	private bool uiEnabled=true;
	public GameObject paused_btn_main;
	private bool  cutshotrunchk;
	private GameObject uiEffect;
	public GameObject skipoverui;
	private bool isCutsceneRun;
	/// <summary>
	/// Holds the Gamestart_opp object that canvas_active_state hid during a cutscene.
	/// GameObject.Find cannot find it once it is inactive, and the partnership cutscene uses this
	/// reference to switch it back on.
	/// </summary>
	private GameObject gamestart_obj;
	private GameObject sideChange_btn;
	private bool isStopUpdate;
	private bool isWalkoutCalled;
	private GameObject stump_dup;
	private float delayTime;
	void Start(){
		// Profile_id prefixes most per-profile keys read below, such as currentresultsetprefab and
		// myCurrentStand.
		profile_id = PlayerPrefs.GetString("Profile_id");
		uiEffect = GameObject.Find("Canvas_SpecialEffect");
		Sound_Obj = GameObject.Find("Sound_Obj");
		PlayerPrefs.SetString("freehit", "false");
		PlayerPrefs.SetString("noballcontrol", "false");
		PlayerPrefs.SetInt("ival", 0);
	}
	/// <summary>
	/// Destroying the previous instance first means this component owns at most one stump made by
	/// ResetStumbs.
	/// </summary>
	public void ResetStumbs(){
		if (stumbs != null) {
		
			Destroy (stumbs);
		}
		stumbs = Instantiate(Resources.Load("Prefabs/stump"))as GameObject;
	}
	/// <summary>
	/// Hides the walk-in, walk-out and bowler panels, then shows the panel for the key. Sample
	/// matches suppress "walk_in" and "batsman_detail", and Practice suppresses "walk_in". Unknown
	/// keys leave everything hidden.
	/// </summary>
	public void show_Scroll_detail(string val){
		hide_all_scroll();
		if (PlayerPrefs.GetString(profile_id+"currentresultsetprefab") == "samplematch") {
			if (val == "walk_in" || val =="batsman_detail") {
				return;
			}
		}

		if (PlayerPrefs.GetString (profile_id + "currentresultsetprefab") == "Practice") {
			if (val == "walk_in") {
				return;
			}
		}
		switch(val){
			case "walk_in":
				if (PlayerPrefs.GetString(profile_id+"currentresultsetprefab") != "samplematch") {
					// On a profile's first match the tutorial popup replaces the walk-in panel.
					// Show_batsmanEntry then reports the entry as shown after two seconds.
					if (PlayerPrefs.GetString (profile_id+"isfirstmatch") == "y") {
						batsmanentryprefab = null;
						scorle_match_tut (PlayerPrefs.GetString (profile_id + "tutname") + " get ready its your turn to go into bat, I am sure you are going to rock it. Time to find out");
						gameObject.SendMessage ("Show_batsmanEntry");
					} else {
						walk_in_detail_show.SetActive (true);
					}
				}
				break;
			case "walk_out":
				walk_out_detail_show.SetActive(true);
				walk_out_detail_show.SendMessage("Start_update");
				break;
			case "bowl_detail":
				bowler_scroll_show.SetActive(true);
				gameObject.SendMessage("setDetailtobowlscroll",bowler_scroll_show);
				break;
			case "batsman_detail":
				if (PlayerPrefs.GetString(profile_id+"currentresultsetprefab") != "samplematch") {
					fifty_hundred_show.SetActive (true);
					// The scroll component is optional; when it exists, it gets the skip button so
					// it can control it.
					if (fifty_hundred_show.GetComponent<fiftyandhundredscroll> ()) {
						fifty_hundred_show.GetComponent<fiftyandhundredscroll> ().skip_Btn = skip_btn;
					}
					// waititmefordetailload turns on the panel's Image one second later, so the
					// panel's background appears after a delay.
					gameObject.SendMessage ("waititmefordetailload", fifty_hundred_show);
					fifty_hundred_show.SendMessage ("Update_detail");
				}
				break;
		}
	}
	public void cutsceneRuneState(bool val){
		isCutsceneRun = val;
	}
	/// <summary>
	/// Only the innings not stored as MyInnings is handled here; in the player's own innings this
	/// Update does nothing.
	/// </summary>
	void Update(){
		if (PlayerPrefs.GetInt ("currentInnings") == PlayerPrefs.GetInt ("MyInnings")) {
			return;	
		}
		// Any of these celebration, hawk-eye or wagon-wheel objects, or a stop flag here or on the
		// fielder component, freezes the UI logic so the canvas is left as those scenes set it.
		if (isStopUpdate||GameObject.Find("Partnership(Clone)")||GameObject.Find("hawkeyeCam_front")||GameObject.Find("hawkeyeCam")||GameObject.Find("wagoneyeCam")||GameObject.Find("batsman_100cele(Clone)")||GameObject.Find("batsman_50cele(Clone)")||GameObject.Find("overend(Clone)")||gameObject.GetComponent<Fieldercreation_opp>().isStopUpdate) {
			return;
		}
		// Cached on the first frame it can be found, because Find misses inactive objects and
		// enableSideChangeBtn must reactivate it later.
		if (!sideChange_btn) {
			sideChange_btn = GameObject.Find ("sideChange");
		}
		if (isCutsceneRun) {
			canvas_active_state (false);
			return;
		}

		// The checks run in order and the warm-up check comes last. For example, with isDisable_ui
		// and Enable_ui_warmup both true, the canvas is hidden and then shown again in the same
		// frame.
		if (!uiEnabled) {
		
			GameObject.Find("Canvas_scroll_detail").GetComponent<Canvas>().enabled = false;
			canvas_active_state(false);
		}
		if (logo_freez||isDisable_ui) {
			canvas_active_state(false);
		}
		if (Enable_ui_warmup && !ispartnershipGenerated) {
			canvas_active_state(true);
		}
	}
	IEnumerator DisableUI_2sec(){
		isDisable_ui = true;
		yield return new WaitForSeconds (2);
		isDisable_ui = false;
	}
	/// <summary>
	/// The message reaches the DisableUI_2sec coroutine on this same object, so the UI stays hidden
	/// for two seconds.
	/// </summary>
	public void DisableUI_Fewsec(){
		gameObject.SendMessage ("DisableUI_2sec");
	}

	public void hide_all_scroll(){
		walk_in_detail_show.SetActive(false);
		walk_out_detail_show.SetActive(false);
		bowler_scroll_show.SetActive(false);
	}
	/// <summary>
	/// The tutorial popup appears only on a profile's first match and never in a sample match;
	/// otherwise val is ignored.
	/// </summary>
	public void scorle_match_tut(string val){
		if (PlayerPrefs.GetString (profile_id + "currentresultsetprefab") != "samplematch") {
			if (PlayerPrefs.GetString (profile_id+"isfirstmatch") == "y") {
				popup_player_info.text = val;
				popup_player_box.SendMessage ("Start_popup");
			}
		}
	}
	/// <summary>
	/// Every key first hides the start panels, the accuracy panel, the canvas and the minimap
	/// camera. Of all the keys, only "partnership" re-enables the minimap camera at its end.
	/// </summary>
	IEnumerator LoadCutScene(string val){
		if (GameObject.Find ("Gamestart")) {
			GameObject.Find ("Gamestart").SetActive (false);
		}
		if (GameObject.Find ("Gamestart_opp")) {
			GameObject.Find ("Gamestart_opp").SetActive (false);
		}
		if (GameObject.Find ("acc_pannal")) {
			GameObject.Find ("acc_pannal").SetActive (false);
		}
		canvas_active_state (false);
		if (GameObject.Find ("miniMapCam")) {
			GameObject.Find ("miniMapCam").GetComponent<Camera> ().enabled = false;
		}
		switch(val){
		// Same as "umpireentry" except the stadium is not turned and a different callback name is
		// passed to the spawned umpire entry.
		case "umpireentry2":
				Sound_Obj.SendMessage ("enableclaforumpentry");
				canvas_active_state(false);
				logo_Canvas.GetComponent<removeCanvas_blocker>().blockAll_fewSec();
				gameObject.SendMessage("startFlashCam");
				skip_obj = Instantiate(umpireentryprefab);
				// Yields at least one frame before the new instance is told which function to
				// return to.
				yield return new WaitForSeconds(0.01f);
				skip_obj.SendMessage("returnFunction","playAfterUmpireEntry2");
				Sound_Obj.SendMessage("PlayEffect","croud_entry");
				break;
		case "umpireentry":
				stadiumRotateOnCutScene();
				Sound_Obj.SendMessage ("enableclaforumpentry");
				canvas_active_state(false);
				logo_Canvas.GetComponent<removeCanvas_blocker>().blockAll_fewSec();
				gameObject.SendMessage("startFlashCam");
				skip_obj = Instantiate(umpireentryprefab);
				yield return new WaitForSeconds(0.01f);
				skip_obj.SendMessage("returnFunction","playAfterUmpireEntry");
				Sound_Obj.SendMessage("PlayEffect","croud_entry");
				break;
		case "logoanim_canvas":
				break;
		case "logoanim":
				if (!logo_freez) {
				}
				break;
		case "logoanim_freez":
				if (!logo_freez) {
				}
				break;
		// A NullReferenceException in the setup ends the case through break, so no entry prefab is
		// spawned. The spawn and the yield come after the try because C# forbids yield return
		// inside a try that has a catch.
		case "batsmanentry":
			print("entry");
			try{
				if (isFirstEntry) {
					PlayerPrefs.SetString ("isFirstEntry", "y");
					isFirstEntry = false;
				}
				hide_all_scroll();
				cutsceneRuneState(true);
				stadiumRotateOnCutScene ();
				gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
				Sound_Obj.SendMessage ("enableclaforumpentry");
				canvas_active_state(false);
				Sound_Obj.SendMessage ("PlayEffect", "croud_entry");
				Sound_Obj.GetComponent<Sound_Play> ().DebuSoundPlay ();
				if (PlayerPrefs.GetString (profile_id + "currentresultsetprefab") == "Practice") {
				}
			}catch(NullReferenceException e){
				Debug.Log(e);
				break;
			}
			skip_btn.SetActive(true);
			skip_obj = Instantiate(batsmanentryprefab);
			// The skip button and the spawned entry get references to each other, so either side
			// can end the cutscene.
			skip_btn.SendMessage("skipObj",skip_obj);
			skip_obj.SendMessage("skipbtn",skip_btn);
			yield return new WaitForSeconds(0.002f);
			break;
		case "walkout":
			print("from");
			// Guards against re-entry. A second "walkout" within the 3.5 seconds does nothing, and
			// the guard clears only after the fielder celebration is destroyed.
			if(!isWalkoutCalled){
				isWalkoutCalled=true;
				gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
				gameObject.SendMessage("startFlashCam");
				canvas_active_state(false);	
				cutsceneRuneState(true);
				Sound_Obj.SendMessage("PlayEffect","croud_entry");
				skip_obj = Instantiate(Resources.Load("Prefabs/fielder_sa_wkCele") as GameObject);
				gameObject.SendMessage("changeFielderDress",skip_obj);
				if (GameObject.Find ("Gamestart")) {
					GameObject.Find ("Gamestart").SetActive (false);
				}
				if (GameObject.Find ("Gamestart_opp")) {
					GameObject.Find ("Gamestart_opp").SetActive (false);
				}
				if (GameObject.Find ("acc_pannal")) {
					GameObject.Find ("acc_pannal").SetActive (false);
				}
				yield return new WaitForSeconds(3.5f);
				gameObject.SendMessage("unloadWalkScriptToBatsman");
				Destroy(skip_obj);
				isWalkoutCalled=false;
			}
			break;
		case "50":
				cutsceneRuneState(true);
				gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
				gameObject.SendMessage("startFlashCam");
				// Lower divisions, Practice and sample matches play "Player celebration"; any
				// other stand plays "50&100".
				if (PlayerPrefs.GetString (profile_id + "myCurrentStand") == "3rdDivition" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "2ndDivition" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "1stDivition" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "Practice" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "samplematch") {
					Sound_Obj.SendMessage ("PlayEffect", "Player celebration");
				} else {
					Sound_Obj.SendMessage ("PlayEffect", "50&100");
				}
				canvas_active_state(false);
				skip_btn.SetActive(true);
			skip_obj = Instantiate(fiftyprefab);
			yield return new WaitForSeconds(0.002f);
				skip_btn.SendMessage("skipObj",skip_obj);
				skip_obj.SendMessage("skipbtn",skip_btn);
			// Re-enables the scroll-detail canvas that a logo freeze may have disabled.
			if (GameObject.Find ("Canvas_scroll_detail")) {
				GameObject.Find ("Canvas_scroll_detail").GetComponent<Canvas> ().enabled = true;
			}
			skip_btn.SetActive(true);
			break;
		case "100":
				cutsceneRuneState(true);
				gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
				gameObject.SendMessage("startFlashCam");
				if (PlayerPrefs.GetString (profile_id + "myCurrentStand") == "3rdDivition" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "2ndDivition" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "1stDivition"|| PlayerPrefs.GetString (profile_id + "myCurrentStand") == "Practice" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "samplematch") {
					Sound_Obj.SendMessage ("PlayEffect", "Player celebration");
				} else {
					Sound_Obj.SendMessage ("PlayEffect", "50&100");
				}
				canvas_active_state (false);
				skip_btn.SetActive (true);
				canvas_active_state (false);

			skip_obj = Instantiate (hundredprefab);
				yield return new WaitForSeconds (0.002f);
				skip_btn.SendMessage ("skipObj", skip_obj);
				skip_obj.SendMessage ("skipbtn", skip_btn);
			if (GameObject.Find ("Canvas_scroll_detail")) {
				GameObject.Find ("Canvas_scroll_detail").GetComponent<Canvas> ().enabled = true;
			}
			skip_btn.SetActive(true);
			break;
		case "partnership":
			// Skipped while a partnership is already running or an over-end scene exists. Only one
			// partnership cutscene can run at a time.
			if (!ispartnershipGenerated&&!GameObject.Find("overend(Clone)")) {
				cutsceneRuneState(true);
				gameObject.SendMessage ("startFlashCam");
				gameObject.GetComponent<UmbireCreation_new_mod> ().umbireAnimStart ();
				logo_Canvas.GetComponent<removeCanvas_blocker> ().removeCanvas ();
				DisableUI_Fewsec ();
				gameObject.SendMessage("autoSimulateController",false);
				ispartnershipGenerated = true;
				// hideCanvasforFewSec re-sends itself every 0.005 seconds while
				// ispartnershipGenerated is true, keeping the canvas hidden until the flag clears.
				gameObject.SendMessage("hideCanvasforFewSec");
				partnership_Show.SetActive (true);
				gameObject.SendMessage ("waititmefordetailload", partnership_Show);
				skip_btn.SetActive (false);
				skip_obj = Instantiate (partnershipPrefab);
				// Any "myCountryDress" value other than "nil" applies the country texture to the
				// partnership players.
				if (PlayerPrefs.GetString ("myCountryDress") != "nil") {
					gameObject.SendMessage ("changeCountryTexture", skip_obj);
				} else {
					gameObject.SendMessage ("otherTextures", skip_obj);
				}
				yield return new WaitForSeconds (0f);
				if (PlayerPrefs.GetString (profile_id + "myCurrentStand") == "3rdDivition" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "2ndDivition" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "1stDivition" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "Practice" || PlayerPrefs.GetString (profile_id + "myCurrentStand") == "samplematch") {
					Sound_Obj.SendMessage ("PlayEffect", "Player celebration");
				} else {
					Sound_Obj.SendMessage ("PlayEffect", "croud_entry");
				}
				// The partnership lasts about 3.01 seconds. Afterwards the flags clear, the canvas
				// and start panel return, the minimap camera comes back and auto-simulation
				// resumes.
				yield return new WaitForSeconds (3.01f);
				Destroy (skip_obj);
				ispartnershipGenerated = false;
				logo_Canvas.GetComponent<removeCanvas_blocker> ().removeCanvas ();
				cutsceneRuneState(false);
				canvas_active_state (true);
				// gamestart_obj is the Gamestart_opp that canvas_active_state hid once
				// isCutsceneRun was set.
				gamestart_obj.SetActive(true);
				partnership_Show.GetComponent<Image>().enabled=false;
				partnership_Show.SetActive (false);
				if (GameObject.Find ("miniMapCam")) {
					GameObject.Find ("miniMapCam").GetComponent<Camera> ().enabled = true;
				}
				gameObject.SendMessage("autoSimulateController",true);
			}
			break;
		case "overend":
			// Suppressed during a partnership. Otherwise the canvas stays visible, because
			// canvas_active_state forces it on while an "overend(Clone)" exists.
			if (!ispartnershipGenerated) {
				cutsceneRuneState(true);
				logo_Canvas.GetComponent<removeCanvas_blocker>().blockAll_fewSec();
				// Turns the stadium for the new over end before the over-end scene spawns.
				StadiumRotationChk();
				gameObject.SendMessage ("startFlashCam");
				gameObject.GetComponent<UmbireCreation_new_mod> ().umbireAnimStart ();
				Sound_Obj.SendMessage ("PlayEffect", "wave");
				// setting ui params
				canvas_active_state(true);
				overendplayer = Instantiate(overendprefab);
				yield return new WaitForSeconds(0.01f);
				canvas_active_state(true);
				// The skip-over control is offered only when "IsBowlingmode" is "yes"; sample
				// matches also show an ad at every over end.
				if (PlayerPrefs.GetString ("IsBowlingmode") == "yes") {
					skipoverui.SetActive (true);
				}
				if (PlayerPrefs.GetString (profile_id + "currentresultsetprefab") == "samplematch") {
					unityAdsObj.GetComponent<unityAdsScript> ().ShowAd ();
				}
			}
			break;
		case "bowlerwarmup":
				gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
				logo_Canvas.GetComponent<removeCanvas_blocker>().blockAll_fewSec();
				canvas_active_state(false);
				yield return new WaitForSeconds(0);
				skip_btn.SetActive(true);
				skip_obj = Instantiate(bowlerwarmup);
				skip_btn.SendMessage("skipObj",skip_obj);
				skip_obj.SendMessage("skipbtn",skip_btn);
			yield return new WaitForSeconds(0);
			Sound_Obj.SendMessage("PlayEffect","croud_entry");
			// The prefab reference is cleared after its first spawn.
			bowlerwarmup = null;
				Enable_ui_warmup=true;
			yield return new WaitForSeconds(2.5f);
			Enable_ui_warmup=false;
			break;
	}
	}
	/// <summary>
	/// Blocks the UI, destroys the frozen logo after 0.6 seconds, then after another 0.2 seconds
	/// restores the scroll canvas and clears both flags.
	/// </summary>
	IEnumerator destroylogofreez(){
		uiEnabled = false;
		yield return new WaitForSeconds(0.6f);
		Destroy(logo_freez_obj);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Canvas_scroll_detail").GetComponent<Canvas>().enabled = true;
		logo_freez = false;
		uiEnabled = true;
	}
	/// <summary>
	/// Same timing as destroylogofreez but for the second logo object, and it also hides the main
	/// canvas straight away.
	/// </summary>
	IEnumerator destroylogofreez1(){
		uiEnabled = false;
		canvas_active_state(false);
		yield return new WaitForSeconds(0.6f);
		Destroy(logo_freez_obj1);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Canvas_scroll_detail").GetComponent<Canvas>().enabled = true;
		logo_freez = false;
		uiEnabled = true;
	}
	/// <summary>
	/// A running cutscene forces val to false and hides the accuracy panel, start panel and stick.
	/// An existing "overend(Clone)" then forces val to true, so with both present the canvas is
	/// shown.
	/// </summary>
	public void canvas_active_state(bool val){
		if (isCutsceneRun) {
			val = false;
			if (GameObject.Find ("acc_pannal")) {
				GameObject.Find ("acc_pannal").SetActive (false);
			}
			if (GameObject.Find ("Gamestart_opp")) {
				gamestart_obj = GameObject.Find ("Gamestart_opp");
				GameObject.Find ("Gamestart_opp").SetActive (false);
			}
			if (GameObject.Find ("Stick")) {
				GameObject.Find ("Stick").SetActive (false);
			}
		}
		if (GameObject.Find ("overend(Clone)")) {
			val = true;
		}
		// The canvas object is always left active; visibility is controlled only through
		// Canvas.enabled.
		canvas_Obj.GetComponent<Canvas>().enabled = val;
		canvas_Obj.SetActive(true);
	}
	/// <summary>
	/// Alternates while isstadiumRotate is true. The first call turns the stadium 180° and sets
	/// isstadiumRotChange, and the next call turns it back and clears it. With both flags false
	/// nothing turns.
	/// </summary>
	public void stadiumRotateOnCutScene(){
		if (Stadium) {
			if (isstadiumRotChange) {
				Stadium.transform.Rotate(0,180,0);
				isstadiumRotChange = false;
			} else if(isstadiumRotate){
				Stadium.transform.Rotate (0, 180, 0);
				isstadiumRotChange = true;
			}
		}
	}
	/// <summary>
	/// If a cutscene half-turn is pending, it is undone first, then the stadium always turns 180°
	/// and isstadiumRotate flips. For example, with both flags true the stadium turns 360° in
	/// total, and isstadiumRotChange is left unchanged.
	/// </summary>
	public void StadiumRotationChk(){
		if (Stadium) {
			if (isstadiumRotChange && isstadiumRotate) {
				Stadium.transform.Rotate(0,180f,0);
			}
			Stadium.transform.Rotate(0,180,0);
			if (isstadiumRotate) {
				isstadiumRotate = false;
			} else {
				isstadiumRotate = true;
			}
		}
	}
	public void playOwngametut(){
		// The tutorial opens only if the selection dialog carries a ForSelectionMatchStart
		// component.
		if (select_dialog.GetComponent<ForSelectionMatchStart> ()) {
			select_tut_obj.SetActive (true);
			select_dialog.GetComponent<ForSelectionMatchStart> ().changeTut ("owngame");
		}
	}
	/// <summary>
	/// Self-repeating through SendMessage; the loop stops on the first run after
	/// ispartnershipGenerated becomes false.
	/// </summary>
	IEnumerator hideCanvasforFewSec(){
		if (ispartnershipGenerated) {
			canvas_active_state (false);
			yield return new WaitForSeconds (0.005f);
			gameObject.SendMessage ("hideCanvasforFewSec");
		}
	}
	/// <summary>
	/// Clears all three hide flags before showing the canvas, so Update does not hide it again on
	/// the next frame.
	/// </summary>
	public void showCanvas_overend(){
		uiEnabled = true;
		logo_freez = false;
		isDisable_ui = false;
		canvas_active_state(true);
		if (GameObject.Find ("Gamestart")) {
			GameObject.Find ("Gamestart").SetActive (false);
		}
		if (GameObject.Find ("acc_pannal")) {
			GameObject.Find ("acc_pannal").SetActive (false);
		}
	}
	public void tryToEnableUI(){
		// Does nothing while a frozen logo is being removed.
		if (uiEnabled) {
			canvas_active_state(true);
		}
	}
	public void cutshotrun(bool val){
		cutshotrunchk = val;
		// The value is also forwarded to the cutshotrun_field handler on this object.
		gameObject.SendMessage ("cutshotrun_field",cutshotrunchk);
	}
	public void unlockSpecialStart(){
	}
	//ui effect 
	public void show_uiEffects(string val){
		uiEffect.GetComponent<Special_Effects>().start_special_anim(val);
	}
	public void show_ReplayVideo(){
		uiEffect.GetComponent<Special_Effects>().showReplay();
		uiEffect.GetComponent<Canvas>().enabled = false;
	}
	public void enableReplayCanvas(){
		uiEffect.GetComponent<Canvas>().enabled = true;
	}
	public void startRecord(){
		uiEffect.GetComponent<Special_Effects> ().startRecord ();
	}
	public void stopRecord(){
		uiEffect.GetComponent<Special_Effects>().stopRecord();
	}
	/// <summary>
	/// The copy is parked at (1000,1000,1000), outside the play area, until show_dup_stump swaps it
	/// in. ResetStumbs must have run first so stumbs exists.
	/// </summary>
	public void storeCurrentStump(){
		if (stump_dup != null) {
		
			Destroy (stump_dup);
		}
		stump_dup =Instantiate(stumbs);
		stump_dup.transform.position = new Vector3 (1000,1000,1000);
	}
	/// <summary>
	/// Swaps the stored copy in and parks the live stumps. storeCurrentStump must have run first.
	/// </summary>
	public void show_dup_stump(){
		stump_dup.transform.position = new Vector3 (0, 0, 0);
		stumbs.transform.position = new Vector3(1000,1000,1000);
	}
	IEnumerator DisableUI_8sec(){
		isDisable_ui = true;
		yield return new WaitForSeconds (8);
		isDisable_ui = false;
	}
	public void SetDelay(float val){
		delayTime = val;
		delayTime = 0.25f;
	}
	/// <summary>
	/// Puts the live stumps back at the origin and drops the copy; exceptions are logged rather
	/// than raised.
	/// </summary>
	public void destroy_stump(){
		try{
			stumbs.transform.position = new Vector3(0,0,0);
			Destroy (stump_dup);
		stump_dup =null;
		}catch(Exception e){
			Debug.Log(e);
		}
	}
	public void removeBatandField_cele(){
		logo_Canvas.GetComponent<removeCanvas_blocker>().blockAll_fewSec();
		gameObject.SendMessage("RemoveFielderScript");
		gameObject.SendMessage("RemoveBatsmanScript");
	}
	IEnumerator enableCanvas(){
		yield return new WaitForSeconds(0.25f);
		GameObject.Find("Canvas").GetComponent<Canvas>().enabled = true;
	}
	public void EndbleUI_Fewsec(){
		isDisable_ui = false;
		canvas_active_state(true);
	}
	public void startFlashCam(){
	}

	public void loadcustset(){
		gameObject.SendMessage("logset");
	}
		/// <summary>
		/// Shows the game controller's canvas 1.7 seconds after loadcustset.
		/// </summary>
		IEnumerator logset(){
		yield return new WaitForSeconds(1.7f);
		GameObject.Find("GameController").SendMessage("canvas_active_state",true);
	}
	/// <summary>
	/// Destroys the tracked over-end instance, then makes three attempts to destroy any clone found
	/// by name.
	/// </summary>
	public void removeOverendCutScene(){
		if (overendplayer) {
			Sound_Obj.SendMessage ("PlayEffect", "");
			Destroy (overendplayer);
		}
		for (int i = 0; i < 3; i++) {
			if (GameObject.Find ("overend(Clone)")) {
				Destroy (GameObject.Find ("overend(Clone)"));
			}
		}
	}
	public void removeAllChar(){
		gameObject.GetComponent<Fieldercreation_opp>().removeAllChar();
		gameObject.GetComponent<Batsmancontrol_opp>().removeAllChar();
		gameObject.GetComponent<UmbireCreation_new_mod>().removeAllChar();
	}
	IEnumerator waititmefordetailload(GameObject val){
		yield return new WaitForSeconds (1);
		val.GetComponent<Image> ().enabled = true;
	}
	//>advertisement >unityAdsObj
	int last_ball_for_ads;
	public void currentBall(int val){
		current_ball_for_ads = val;
	}
	public void lastBall(int val){
		last_ball_for_ads = val;
	}
	int current_ball_for_ads;
	public void ShowRunAds(){
		// An ad needs "isAdsShow" to be "y" and at least six balls since the last one. For
		// example, with last 0 and current 6, 0 <= 0 shows an ad and last becomes 6; at current
		// 11, 6 <= 5 fails.
		if (PlayerPrefs.GetString(profile_id+"isAdsShow") == "y"&&last_ball_for_ads <= (current_ball_for_ads-6)) {
			unityAdsObj.SendMessage ("ShowAd");
			last_ball_for_ads = current_ball_for_ads;
		}
	}
	/// <summary>
	/// The stop flag is mirrored onto the umpire component so its updates pause together with this
	/// one.
	/// </summary>
	public void isStopUpdateForGameplay(bool val){
		if (val) {
			isStopUpdate = true;
			gameObject.GetComponent<UmbireCreation_new_mod> ().isStopUmbireUpdate (true);

		} else {
			isStopUpdate = false;
			gameObject.GetComponent<UmbireCreation_new_mod> ().isStopUmbireUpdate (false);
		}
	}
	public void enableSideChangeBtn(bool val){
		// Uses the reference cached by Update, so the button can be shown again after it was
		// hidden.
		if (sideChange_btn) {
			sideChange_btn.SetActive (val);
		}
	}

	// The first-match tutorial takes the entry's place: two seconds later the entry counts as shown.
	IEnumerator Show_batsmanEntry(){
		yield return new WaitForSeconds (2);
		// Sent to this same object; the receiving handler is not in this component.
		gameObject.SendMessage ("endreyShownSuccess");
	}
}
