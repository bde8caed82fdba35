/*
 * Runs the user's side of a cricket match scene. Start reads PlayerPrefs to pick a ground name,
 * resets the per-match counters, builds the profile-scoped counter keys and loads both teams, then
 * starts a camera coroutine that ends in the toss animation. From there StartLoadGame, the
 * umpire-entry continuations and startmyGame move the match into play, mostly chained through
 * SendMessage by method name, which is also how the IEnumerator methods here get started.
 * LoadCutScene is the single switch for every cutscene, and each one pairs a spawned prefab with
 * the skip button. Whether the main canvas shows depends on shared flags that coroutines set and
 * Update reads every frame, with all changes passing through canvas_active_state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using System;
using System.Text;


/// <summary>
/// Derives from AllPlayers, whose PlayerCurrendTeam_id and list getters (getBatsmanList,
/// getBowlerList, getBowlerStyle and the like) are used below to pass team data to this object's
/// components and the team list.
/// </summary>
public class CreateGameObject : AllPlayers {

    public GameObject Stadium;
    private bool isstadiumRotate, isstadiumRotChange;


    /// <summary>
    /// The live stump set, loaded from Resources/Prefabs/stump; stump_dup holds a parked copy used
    /// by the stump swap methods near the end.
    /// </summary>
    private GameObject stumbs;
    private GameObject stump_dup;
    /// <summary>
    /// Makes startMovetowardeground act only once: the field is set there and never cleared in this
    /// class.
    /// </summary>
    private bool walkchk;

    string[] fielderName;
    string[] fielderBowl;
    bool cutshotrunchk;

    string batTeam;

    public GameObject empty;
    public GameObject entrance1, entrance2;


    public GameObject canvas_Obj, minimap;
    public GameObject walk_in_detail_show, walk_out_detail_show, bowler_scroll_show, fifty_hundred_show;
    public GameObject logoprefab, logoprefab_freez;
    GameObject logo_freez_obj, logo_freez_obj1;
    public GameObject batsmanentryprefab, batsmanwalkoutprefab, umpireentryprefab, fiftyprefab, hundredprefab, overendprefab, bowlerwarmup;

    public GameObject partnershipPrefab;
    bool ispartnershipGenerated;
    public GameObject partnership_Show;
    public Sprite[] specialshort;
    public Image shorticon;

    /// <summary>
    /// The over-end cutscene instance, kept so removeOverendCutScene can destroy it.
    /// </summary>
    GameObject overendplayer;

    public GameObject skip_btn;
    /// <summary>
    /// Whichever cutscene prefab instance is currently linked to skip_btn; each LoadCutScene case
    /// overwrites it.
    /// </summary>
    GameObject skip_obj;
    public GameObject joystickObj;

    public GameObject tossnavigation;


    public GameObject show_ground;
    public GameObject teamlist;
    /// <summary>
    /// The ground flyover instance made from show_ground; it is destroyed either by DestroyAnimCam
    /// or, if that has not run, by StartLoadGame.
    /// </summary>
    GameObject cam;

    public GameObject passedWindows;

    public GameObject popup_player_box;
    public Text popup_player_info;

    GameObject Sound_Obj;
    public GameObject logo_Canvas;
    public GameObject unityAdsObj;

    public GameObject select_tut_obj,select_dialog;


    GameObject GameDetail;


    /// <summary>
    /// True for 2.5 s of the bowler warm-up cutscene. Update checks it last, so within that window
    /// it overrides logo_freez and isDisable_ui and turns the canvas on.
    /// </summary>
    bool Enable_ui_warmup;

    /// <summary>
    /// Set by StartLoadGame; until then removeBatandField_cele skips the canvas blocker.
    /// </summary>
    bool isLoadSuccess;

    public GameObject Crowed_display,flash_cam;
    GameObject uiEffect;

    public GameObject HaddlePrefab;
    GameObject HaudleObj;


    public GameObject autoSimulator;

    /// <summary>
    /// While true, canvas_active_state turns any request into false unless an over-end clone
    /// exists, and Update holds the canvas off on each frame. cutsceneRuneState is its only setter.
    /// </summary>
    bool isCutsceneRun;
    /// <summary>
    /// Cached Gamestart panel. GameObject.Find only returns active objects, so the reference is
    /// taken just before the panel is deactivated, which lets the partnership cutscene switch it
    /// back on later.
    /// </summary>
    GameObject gamestart_obj;

    /// <summary>
    /// Set by DestroyAnimCam so StartLoadGame does not destroy the flyover camera a second time.
    /// </summary>
    bool isCamHide;


    bool logo_freez;

    public GameObject selection_pannel;
    public GameObject batSelect_select;
    /// <summary>
    /// Set by stopAutoSelect_Bat. When true, captain and quick-start matches skip the squad and
    /// batsman selection panels at batsman entry and go straight to startEntry_player.
    /// </summary>
    bool isSkipAutoSelect;



    /// <summary>
    /// PlayerPrefs keys for per-profile counters, built in Start from profile_id, the counter name
    /// and the mid value. loadAllPlayerDetail and startmyGame decrement the values under these
    /// keys, so Start has to build them before either of those runs.
    /// </summary>
    string stayOnPlace = string.Empty;
    string captonmatchCount = string.Empty;
    string dropcount = string.Empty;


    /// <summary>
    /// Grounds for each country. Start picks one at random when the resolved ground name is
    /// Australia, India or England; integer Random.Range excludes its upper bound, so every index
    /// it returns is valid.
    /// </summary>
    string[] ausgroundnames = {
        "perth",
        "adelaide",
        "sydney",
        "brisbane",
        "sydney city",
        "melbourne",
        "melbourne city",
        "hobart"
    };

    string[] indiangroundnames = {
        "chennai",
        "delhi",
        "punjab",
        "kolkata",
        "mumbai",
        "rajasthan",
        "bangalore",
        "hyderabad"
    };

    string[] englandgroundnames = {
        "old_trafford_stadium",
        "lordsground",
        "trentbridge_stadium"
    };


    /// <summary>
    /// Raised for 2 s or 8 s by the DisableUI coroutines; Update keeps the canvas off while it is
    /// set.
    /// </summary>
    bool isDisable_ui;


    /// <summary>
    /// Looked up once by Update under the name phaused_manual, then hidden on every frame in which
    /// it exists.
    /// </summary>
    public GameObject paused_btn_main;
    public GameObject simulationPannel;
    bool isFirstEntry = true;

    bool isStopFindpaused;
	
	
    /// <summary>
    /// Starts true, is cleared once CountinuePlayerLoad has generated the characters, and is set
    /// again by removeAllChar; read through checkAllRemove.
    /// </summary>
    bool isAllRemove=true;


    /// <summary>
    /// Set through isStopUpdateForGameplay; while true, Update returns before it touches the UI.
    /// </summary>
    bool isStopUpdate;

    string profile_id = string.Empty;

    /// <summary>
    /// Cleared for about 0.8 s by the logo-freeze coroutines. While false, Update turns off both
    /// the scroll canvas and the main canvas, and tryToEnableUI does nothing.
    /// </summary>
    bool uiEnabled = true;


    void Start() {





        // Every profile-scoped PlayerPrefs key below starts with this id, so it is read before
        // anything else.
        profile_id = PlayerPrefs.GetString("Profile_id");

        // Per-ball flags start cleared for a new match.
        PlayerPrefs.SetString("freehit", "false");
        PlayerPrefs.SetString("noballcontrol", "false");
        PlayerPrefs.SetInt("ival", 0);

        uiEffect = GameObject.Find("Canvas_SpecialEffect");

        // The crowd display is turned off for matches flagged isStatematch; startFlashCam checks
        // the same flag.
        if (Crowed_display && PlayerPrefs.GetString("isStatematch") == "y")
        {
            Crowed_display.SetActive(false);
        }

        GameDetail = GameObject.Find("GameDetail"); 


        string groundName= string.Empty;


        // The ground starts as the home team's name when the user plays at home, and as the
        // opponent's name otherwise.
        if(PlayerPrefs.GetString("currentPlayStatus_ipl") == "home")
        {
            groundName = PlayerPrefs.GetString("myTeam");
        }
        else
        {
            groundName = PlayerPrefs.GetString("myOpp");
        }




        // For the under-19 division tournaments and the national T20 world cup, the host country
        // follows the season year. The three checks run in turn and later matches win: year 5
        // stays Australia, year 4 becomes India, and years 6 and 9 end as England.
        if (
            PlayerPrefs.GetString(profile_id + "currentTurnament") == "div1u19wct20" ||
            PlayerPrefs.GetString(profile_id + "currentTurnament") == "div2u19wct20" ||
            PlayerPrefs.GetString(profile_id + "currentTurnament") == "div3u19wct20" ||
            PlayerPrefs.GetString("currentTurnament") == "nationworldcupt20"
        )
        {
            if (PlayerPrefs.GetInt(profile_id+"currentYear") % 1 == 0)
            {
                groundName = "Australia";
            }

            if (PlayerPrefs.GetInt(profile_id + "currentYear") % 2 == 0)
            {
                groundName = "India";
            }

            if (PlayerPrefs.GetInt(profile_id + "currentYear") % 3 == 0)
            {
                groundName = "England";
            }
        }



        // A country name becomes a random stadium of that country. Any other name becomes the
        // general division ground, unless myCountryDress is nil, in which case the team name is
        // kept.
        if (groundName == "Australia")
        {
            groundName = ausgroundnames[UnityEngine.Random.Range(0, ausgroundnames.Length)];
        }
        else if(groundName == "India")
        {
            groundName = indiangroundnames[UnityEngine.Random.Range(0, indiangroundnames.Length)];
        }
        else if(groundName == "England")
        {
            groundName = englandgroundnames[UnityEngine.Random.Range(0, englandgroundnames.Length)];
        }
        else if(PlayerPrefs.GetString("myCountryDress")!="nil")
        {
            groundName = "divisonground_genral";
        }



        PlayerPrefs.SetString(profile_id + "oppfornews", PlayerPrefs.GetString("myOpp"));


        // Sample and practice matches use divStadium.
        if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") == "samplematch" ||
            PlayerPrefs.GetString(profile_id + "currentresultsetprefab") == "Practice")
        {
            groundName = "divStadium";
        }

        string type = string.Empty;

        // type fills the tournament part of the winner and runner stadium keys; for any other
        // tournament it stays empty.
        if (PlayerPrefs.GetString(profile_id + "currentTurnament") == "ipl")
        {
            type = "ipl";
        }
        else if (PlayerPrefs.GetString(profile_id + "currentTurnament") == "aus_league")
        {
            type = "ausLeague";
        }

        // For the winner fixture a stored winner stadium takes over; for either final a stored
        // runner stadium does. An empty stored value keeps the earlier choice.
        if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") == "winner" && PlayerPrefs.GetString(profile_id + "winner_" + type + "_stadium") !=string.Empty)
        {
            groundName = PlayerPrefs.GetString(profile_id + "winner_" + type + "_stadium");
        } else if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") == "final1" || PlayerPrefs.GetString(profile_id + "currentresultsetprefab") == "final2")
        {
            if (PlayerPrefs.GetString(profile_id + "runner_" + type + "_stadium") != string.Empty)
            {
                groundName = PlayerPrefs.GetString(profile_id + "runner_" + type + "_stadium");
            }
        }




        // GameDetails is given myTeam as the batting side and myOpp as the bowling side before any
        // players are loaded.
        GameDetail.GetComponent<GameDetails>().GetBatteam(PlayerPrefs.GetString("myTeam"));
        GameDetail.GetComponent<GameDetails>().GetBowlteam(PlayerPrefs.GetString("myOpp"));

        // The flyover camera is spawned and groundCameraanim is started through SendMessage.
        // timeScale is reset to 1 because the pause handlers below set it to 0.
        cam = Instantiate(show_ground);

        gameObject.SendMessage("groundCameraanim");
        Time.timeScale = 1;


        // Per-match batting tallies start at zero, and fame calculation is switched on.
        PlayerPrefs.SetInt(profile_id + "playercurrentrun", 0);
        PlayerPrefs.SetInt(profile_id + "playercurrentballfaced", 0);
        PlayerPrefs.SetInt(profile_id + "matchfours", 0);
        PlayerPrefs.SetInt(profile_id + "matchsix", 0);
        PlayerPrefs.SetString(profile_id + "isFameCalculate", "y");


        Sound_Obj = GameObject.Find("Sound_Obj");
        Sound_Obj.GetComponent<Sound_Play>().checkoundcontroller();


        Sound_Obj.GetComponent<Sound_Play>().krishVoice("speach");

        // Each key joins the profile id, the counter name and the current mid; for mid 3, for
        // example, the first key ends in stayOnPlace3.
        stayOnPlace = profile_id + "stayOnPlace" + PlayerPrefs.GetInt("mid");
        captonmatchCount = profile_id + "captonmatchCount" + PlayerPrefs.GetInt("mid");
        dropcount = profile_id + "dropcount" + PlayerPrefs.GetInt("mid");


        gameObject.GetComponent<ChangeGameSkybox>().skyboxChange(1);

        // Called after the counter keys exist, because it decrements the values stored under them.
        loadAllPlayerDetail();

        if (flash_cam)
            flash_cam.SetActive(false);

    }








    /// <summary>
    /// Records the fixture, counts the match against the player's totals and passes team data on.
    /// The fixture name in currentresultsetprefab is used directly as a key, and the opponent's
    /// name is stored under it.
    /// </summary>
    void loadAllPlayerDetail() {





        PlayerPrefs.SetString(PlayerPrefs.GetString(profile_id + "currentresultsetprefab"), PlayerPrefs.GetString("myOpp"));
        // Outside sample and practice matches, the session match count rises and a result string
        // is stored under the fixture name plus _res. It reads as an opponent win by 2 to 5
        // wickets when MyInnings is 1, or by 2 to 39 runs otherwise.
        if (PlayerPrefs.GetString(profile_id+"currentresultsetprefab") != "samplematch" &&
            PlayerPrefs.GetString(profile_id + "currentresultsetprefab") != "Practice")
        {
            PlayerPrefs.SetInt(profile_id + "matchPlayesInSession", PlayerPrefs.GetInt(profile_id + "matchPlayesInSession") + 1);
            if (PlayerPrefs.GetInt("MyInnings") == 1)
            {
                PlayerPrefs.SetString(PlayerPrefs.GetString(profile_id + "currentresultsetprefab") + "_res", PlayerPrefs.GetString("myOpp") + " win by " + UnityEngine.Random.Range(2, 6) + " wickets");
            }
            else
            {
                PlayerPrefs.SetString(PlayerPrefs.GetString(profile_id + "currentresultsetprefab") + "_res", PlayerPrefs.GetString("myOpp") + " win by " + UnityEngine.Random.Range(2, 40) + " Runs");
            }
        }

        PlayerPrefs.SetString(profile_id+"isPlayerPlayMatch", "n");
        
        // A user_bat_id below 10 places the user in the batting order. The match then counts for
        // the player and the season, and the captaincy and stay-on-place counters each drop by
        // one.
        if (PlayerPrefs.GetInt("user_bat_id") < 10)
        {
            PlayerPrefs.SetString(profile_id+"isPlayerPlayMatch", "y");


            PlayerPrefs.SetInt(profile_id + "matchCount" + PlayerPrefs.GetInt("mid"), PlayerPrefs.GetInt(profile_id + "matchCount" + PlayerPrefs.GetInt("mid")) + 1);
            PlayerPrefs.SetInt(captonmatchCount, PlayerPrefs.GetInt(captonmatchCount) - 1);

            PlayerPrefs.SetInt(profile_id + "Seasonmatches", PlayerPrefs.GetInt(profile_id + "Seasonmatches") + 1);
            PlayerPrefs.SetInt(stayOnPlace, PlayerPrefs.GetInt(stayOnPlace) - 1);
        }
        // Each message passes this object to GameDetails. Methods with these names on this class
        // forward the team name and the target on to other components.
        GameDetail.SendMessage("setBattingTeam", gameObject);
        GameDetail.SendMessage("setBowlingTeam", gameObject);
        GameDetail.SendMessage("getTarget", gameObject);

        // In career matches where the player is not captain and no quick-start stadium is set,
        // batting names and hands come from the base class's team lists; in all other matches they
        // come from GameDetails.
        if (PlayerPrefs.GetString("QuickstartStadium_name") == string.Empty && PlayerPrefs.GetString(profile_id + "isCapton" + PlayerPrefs.GetInt("mid")) == "n")
        {
            PlayerCurrendTeam_id(PlayerPrefs.GetString("myTeam"));
            gameObject.SendMessage("getBatsmanNames", getBatsmanList());
            gameObject.SendMessage("getBatsmanControl", getBatsmanHand());
        }
        else
        {
            gameObject.SendMessage("getBatsmanNames", GameDetail.GetComponent<GameDetails>().getPlayerNames());
            gameObject.SendMessage("getBatsmanControl", GameDetail.GetComponent<GameDetails>().getPlayerBathand());
        }



        // Called last with the opponent's name, after the batting side's data has already been
        // sent.
        PlayerCurrendTeam_id(PlayerPrefs.GetString("myOpp"));

    }





    /// <summary>
    /// Hides the canvas during roughly 5 s of flyover and plays a transition sound partway through.
    /// It then shows the practice tutorial, or in other matches an ad (when ads are on) and the
    /// canvas, and finally runs the toss animation.
    /// </summary>
    IEnumerator groundCameraanim() {
        canvas_active_state(false);
        yield return new WaitForSeconds(4.01f);
        Sound_Obj.SendMessage("PlayEffect", "menutrans");

        yield return new WaitForSeconds(1.01f);

        if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") == "Practice")
        {

            select_tut_obj.SetActive(true);

        }
        else
        {

            ShowAds();
            canvas_active_state(true);
        }
        tossnavigation.GetComponent<tossnavigation>().tossAnimShown();
    }

    public void DestroyAnimCam()
    {
        Destroy(cam);
        isCamHide = true;
    }

    /// <summary>
    /// Reached through startmyGame. Marks this object as the current controller, shows the minimap,
    /// hides the canvas and hands the opponent's bowler names, hands, styles, colours and
    /// all-rounder stats to FielderCreation, placing fielders after their names are set. News is
    /// switched on for the match, except in the sample match.
    /// </summary>
    public void Activate_for_game_play()
    {
        PlayerPrefs.SetString("currentControl", this.gameObject.name);

        minimap.SetActive(true);
        canvas_active_state(false);
        gameObject.GetComponent<FielderCreation>().setfieldername(getBowlerList());
        gameObject.GetComponent<FielderCreation>().fielderPlace();
        gameObject.GetComponent<FielderCreation>().fielderBowl_hand(getBowlerHand());
        gameObject.GetComponent<FielderCreation>().fielderBowl(getBowlerStyle());
        gameObject.GetComponent<FielderCreation>().fielderBowl_color(getBowlerColor());

        gameObject.GetComponent<FielderCreation>().setAllRounderStats(getAllrounderList());

        PlayerPrefs.SetString("newstype_change", "match");
        PlayerPrefs.SetString("isNewsOn", "y");
        if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") == "samplematch")
        {
            PlayerPrefs.SetString("isNewsOn", "n");
        }

    }



    /// <summary>
    /// Central switch for the main canvas. A false request, or any request while a cutscene runs,
    /// becomes false and also hides the accessory panel, the Gamestart panel (caching it first) and
    /// the joystick stick. canvas_Obj itself is always made active; only its Canvas component is
    /// toggled.
    /// </summary>
    public void canvas_active_state(bool val) {
        if (isCutsceneRun || !val)
        {
            val = false;
            if (GameObject.Find("acc_pannal"))
            {
                GameObject.Find("acc_pannal").SetActive(false);
            }

            if (GameObject.Find("Gamestart"))
            {
                gamestart_obj = GameObject.Find("Gamestart");
                GameObject.Find("Gamestart").SetActive(false);
            }

            if (GameObject.Find("Stick"))
                GameObject.Find("Stick").SetActive(false);
        }

        // Checked after the cutscene rule, so the over-end screen shows the canvas even while
        // isCutsceneRun is set; the entry clone checked next still forces it off.
        if (GameObject.Find("overend(Clone)"))
            val = true;

        canvas_Obj.GetComponent<Canvas>().enabled = val;
        canvas_Obj.SetActive(true);

        if (GameObject.Find("sachinentry(Clone)")) {
            canvas_Obj.GetComponent<Canvas>().enabled = false;
        }

    }



    public void setBowlingTeam(string val) {
    }


    /// <summary>
    /// Sends the batting team name to other components on this object as batingteamname.
    /// </summary>
    public void setBattingTeam(string val) {
        batTeam = val;
        gameObject.SendMessage("batingteamname", batTeam);
    }

    /// <summary>
    /// Sends the run target on as battingTarget.
    /// </summary>
    public void getTarget(int val) {
        gameObject.SendMessage("battingTarget", val);
    }


    /// <summary>
    /// Starts the in-match load. It destroys the flyover camera unless DestroyAnimCam already did,
    /// records that loading has happened, spawns the stumps and starts the umpire-entry cutscene.
    /// The logoanim_freez request returns at once in LoadCutScene.
    /// </summary>
    public void StartLoadGame() {


        gameObject.SendMessage("LoadCutScene", "logoanim_freez");



        if (!isCamHide)
            Destroy(cam);




        isLoadSuccess = true;

        stumbs = Instantiate(Resources.Load("Prefabs/stump")) as GameObject;
        gameObject.SendMessage("LoadCutScene", "umpireentry");
    }






    /// <summary>
    /// Starts the user's batting innings. Any stump clone is replaced with a fresh one, and
    /// currentInnings is set to MyInnings, which Update compares before running its UI logic.
    /// </summary>
    public void startmyGame() {
        if (GameObject.Find("stump(Clone)"))
            Destroy(GameObject.Find("stump(Clone)"));
        stumbs = Instantiate(Resources.Load("Prefabs/stump")) as GameObject;


        PlayerPrefs.SetInt("currentInnings", PlayerPrefs.GetInt("MyInnings"));
        PlayerPrefs.SetString("IsBowlingmode", "no");

        // Real career matches with the user in the batting order spend one match energy. With none
        // left, fitness is capped at 100 and then cut by 30: 120 becomes 100 and then 70, while 80
        // becomes 50. These matches also count toward sponsor drops and ad pacing, pay the
        // contract amount into CashInHand and lower the drop counter.
        if (PlayerPrefs.GetInt("user_bat_id") < 10 && PlayerPrefs.GetString(profile_id + "currentresultsetprefab") != "samplematch" &&
            PlayerPrefs.GetString(profile_id + "currentresultsetprefab") != "Practice")
        {
            PlayerPrefs.SetInt(profile_id + "sponcers_drop_matcount", PlayerPrefs.GetInt(profile_id + "sponcers_drop_matcount") + 1);
            if (PlayerPrefs.GetInt(profile_id + "match_energy") < 1)
            {
                if (PlayerPrefs.GetFloat(profile_id + "fitnessValue") >= 100f)
                {
                    PlayerPrefs.SetFloat(profile_id + "fitnessValue", 100);
                }
                PlayerPrefs.SetFloat(profile_id + "fitnessValue", PlayerPrefs.GetFloat(profile_id + "fitnessValue") - 30);
            }
            else
            {
                PlayerPrefs.SetInt(profile_id + "match_energy", PlayerPrefs.GetInt(profile_id + "match_energy") - 1);
            }

            PlayerPrefs.SetInt(profile_id + "MatchCount_ads", PlayerPrefs.GetInt(profile_id + "MatchCount_ads") + 1);
            PlayerPrefs.SetInt(profile_id+ "CashInHand", PlayerPrefs.GetInt(profile_id + "CashInHand") + PlayerPrefs.GetInt(profile_id + "mycontract_amd"));


            PlayerPrefs.SetInt(dropcount, PlayerPrefs.GetInt(dropcount) - 1);
        }



        // User simulation starts first, then fielding is set up, and CountinuePlayerLoad creates
        // the characters last.
        gameObject.SendMessage("Start_usersimulation");
        gameObject.SendMessage("Activate_for_game_play");
        CountinuePlayerLoad();
    }


    public void playAfterUmpireEntry() {
        canvas_active_state(true);

        Sound_Obj.SendMessage("PlayEffect", "");


        gameObject.SendMessage("playAfterhaudle1");
    }

    /// <summary>
    /// When the opponent has a country dress, the team huddle is shown for 5 s: it is dressed
    /// through GameController and placed at x 30. After that, MyInnings 1 starts the user's
    /// innings, and any other value hands over to the toss navigation's auto-simulation. The
    /// innings number is stored for news at the end.
    /// </summary>
    IEnumerator playAfterhaudle1() {
        if (PlayerPrefs.GetString("oppCountryDress") != "nil" )
        {
            HaudleObj = Instantiate(HaddlePrefab);
            GameObject.Find("GameController").SendMessage("changeFielderDress_umpireentry", HaudleObj);
            HaudleObj.transform.position = new Vector3(30f, 1.1352f, 0);

            yield return new WaitForSeconds(5f);
            Destroy(HaudleObj);
            HaudleObj = null;
        }

        if (PlayerPrefs.GetInt("MyInnings") == 1)
        {
            gameObject.SendMessage("startmyGame");
        }
        else
        {
            tossnavigation.SendMessage("activate_autosumilation_start");
        }


        PlayerPrefs.SetInt(profile_id + "inn_for_news", PlayerPrefs.GetInt("MyInnings"));
    }

    public void playAfterUmpireEntry2() {
        gameObject.SendMessage("playAfterhaudle2");
    }

    /// <summary>
    /// Second-innings version: the huddle is always shown for 5 s, then the canvas comes back and
    /// the toss navigation moves to innings 2.
    /// </summary>
    IEnumerator playAfterhaudle2() {

        HaudleObj = Instantiate(HaddlePrefab);
        GameObject.Find("GameController").SendMessage("changeFielderDress_umpireentry", HaudleObj);
        HaudleObj.transform.position = new Vector3(30f, 1.1352f, 0);

        yield return new WaitForSeconds(5f);
        Destroy(HaudleObj);
        HaudleObj = null;

        canvas_active_state(true);

        tossnavigation.SendMessage("navigate_to_inn2");
    }


    /// <summary>
    /// Clears the characters left by the opponent simulator, then generates umpire, fielders and
    /// batsmen in that order, clearing isAllRemove before the batsmen. The main camera is turned
    /// back on and exchangeBatsman runs last.
    /// </summary>
    public void CountinuePlayerLoad() {
        autoSimulator.GetComponent<creategameobject_opp>().removeAllChar();
        gameObject.SendMessage("GenerateUmbire");
        gameObject.SendMessage("GenerateFielder");
		
		
		isAllRemove=false;


        gameObject.SendMessage("GenerateBatsman");

        if (GameObject.Find("Main Camera"))
            GameObject.Find("Main Camera").transform.GetComponent<Camera>().enabled = true;


        ExchangeAll();
    }

    /// <summary>
    /// Replaces the live stumps with a fresh instance, destroying the old one if there is one.
    /// </summary>
    public void ResetStumbs() {
        if (stumbs != null)
            Destroy(stumbs);
        stumbs = Instantiate(Resources.Load("Prefabs/stump")) as GameObject;
    }

    void ExchangeAll() {
        gameObject.SendMessage("exchangeBatsman");
    }

    public void cutshotrun(bool val) {
        cutshotrunchk = val;
        gameObject.SendMessage("cutshotrun_field", cutshotrunchk);
    }

    /// <summary>
    /// Removes the batsman and fielder scripts for a celebration; the canvas blocker is applied
    /// only after StartLoadGame has run.
    /// </summary>
    public void removeBatandField_cele() {
        if (isLoadSuccess) {
            logo_Canvas.GetComponent<removeCanvas_blocker>().blockAll_fewSec();
        }

        gameObject.SendMessage("RemoveFielderScript");
        gameObject.SendMessage("RemoveBatsmanScript");
    }

    /// <summary>
    /// Sends the batsmen walking only on the first call; val is passed on to
    /// loadWalkScriptToBatsman.
    /// </summary>
    public void startMovetowardeground(int val) {
        if (!walkchk) {
            walkchk = true;
            removeBatandField_cele();
            gameObject.SendMessage("loadWalkScriptToBatsman", val);
        }
    }

    /// <summary>
    /// Blocks the UI for 2 s and starts the bowler warm-up cutscene; the logoanim_freez request
    /// before it returns at once in LoadCutScene.
    /// </summary>
    IEnumerator warmuptime() {
        DisableUI_Fewsec();
        gameObject.SendMessage("LoadCutScene", "logoanim_freez");
        yield return new WaitForSeconds(0.0f);
        gameObject.SendMessage("LoadCutScene", "bowlerwarmup");
        gameObject.SendMessage("stopsimlatewalkout", true);
    }

    /// <summary>
    /// Resets play through ResetAll and asks for the canvas; EndOfNotOut also ends here.
    /// </summary>
    public void continuegame() {
        gameObject.SendMessage("ResetAll");
        canvas_active_state(true);
    }

    /// <summary>
    /// Started from the first-match walk-in tutorial; after 2 s it sends endreyShownSuccess.
    /// </summary>
    IEnumerator Show_batsmanEntry() {
        yield return new WaitForSeconds(2.0f);
        gameObject.SendMessage("endreyShownSuccess");
    }

    /// <summary>
    /// Plays a named animation on the Canvas_SpecialEffect object found in Start; runoutAnimcall
    /// passes runout here.
    /// </summary>
    public void show_uiEffects(string val) {

        uiEffect.GetComponent<Special_Effects>().start_special_anim(val);

    }

    /// <summary>
    /// Starts the replay and hides the special-effect canvas; enableReplayCanvas turns that canvas
    /// back on.
    /// </summary>
    public void show_ReplayVideo() {

        uiEffect.GetComponent<Special_Effects>().showReplay();
        uiEffect.GetComponent<Canvas>().enabled = false;
    }

    public void enableReplayCanvas() {
        uiEffect.GetComponent<Canvas>().enabled = true;
    }
    public void startRecord() {
        uiEffect.GetComponent<Special_Effects>().startRecord();
    }

    public void stopRecord() {
        uiEffect.GetComponent<Special_Effects>().stopRecord();

    }


    /// <summary>
    /// Opens one detail scroll after hiding the others. The sample match skips walk_in and
    /// batsman_detail. Practice skips only walk_in, since the outer test fails only when the match
    /// is practice and the request is walk_in.
    /// </summary>
    public void show_Scroll_detail(string val) {

        hide_all_scroll();
        if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") == "samplematch")
        {
            if (val == "walk_in" || val == "batsman_detail")
            {
                return;
            }
        }
        if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") != "Practice" || val != "walk_in")
        {
            switch (val)
            {
                // In the first career match a tutorial popup takes the place of the scroll and the
                // entry prefab is cleared. Otherwise the scroll shows when the user opens the
                // batting with both current batsman ids below 2, or when user_bat_id equals the
                // striker count. startEntry_player uses the same test.
                case "walk_in":
                    if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") != "samplematch")
                    {
                        if (PlayerPrefs.GetString(profile_id + "isfirstmatch") == "y")
                        {
                            batsmanentryprefab = null;
                            scorle_match_tut(PlayerPrefs.GetString(profile_id + "tutname") + " get ready its your turn to go into bat, I am sure you are going to rock it. Time to find out");
                            gameObject.SendMessage("Show_batsmanEntry");
                        }
                        else if (PlayerPrefs.GetInt("user_bat_id") < 2)
                        {
                            int bat1_id = gameObject.GetComponent<BatsmanCreation>().getBatsman1id();
                            int bat2_id = gameObject.GetComponent<BatsmanCreation>().getBatsman2id();
                            if (bat1_id < 2 && bat2_id < 2)
                            {
                                walk_in_detail_show.SetActive(true);
                            }
                        }
                        else if (PlayerPrefs.GetInt("user_bat_id") == gameObject.GetComponent<BatsmanCreation>().getStrikercount())
                        {
                            walk_in_detail_show.SetActive(true);
                        }
                    }

                    break;
                case "walk_out":
                    walk_out_detail_show.SetActive(true);
                    walk_out_detail_show.SendMessage("Start_update");
                    break;
                case "bowl_detail":
                    bowler_scroll_show.SetActive(true);
                    gameObject.SendMessage("setDetailtobowlscroll", bowler_scroll_show);
                    break;
                // Gives skip_btn to the fifty/hundred scroll when it has that component, and makes
                // the scroll's Image visible after 1 s through waititmefordetailload.
                case "batsman_detail":
                    if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") != "samplematch")
                    {
                        fifty_hundred_show.SetActive(true);
                        if (fifty_hundred_show.GetComponent<fiftyandhundredscroll>())
                        {
                            fifty_hundred_show.GetComponent<fiftyandhundredscroll>().skip_Btn = skip_btn;
                        }
                        gameObject.SendMessage("waititmefordetailload", fifty_hundred_show);
                        fifty_hundred_show.SendMessage("Update_detail");
                    }
                    break;
            }
        }

    }

    /// <summary>
    /// Hides the walk-in, walk-out, bowler and partnership panels; the fifty/hundred scroll is not
    /// among them.
    /// </summary>
    public void hide_all_scroll() {
        walk_in_detail_show.SetActive(false);
        walk_out_detail_show.SetActive(false);
        bowler_scroll_show.SetActive(false);
        partnership_Show.SetActive(false);

    }

    /// <summary>
    /// Shows the camera-flash effect for 5 s, and only where the crowd display exists and the match
    /// is not flagged isStatematch.
    /// </summary>
    IEnumerator startFlashCam() {
        if (Crowed_display && PlayerPrefs.GetString("isStatematch") != "y")
        {
            if (flash_cam)
                flash_cam.SetActive(true);
            yield return new WaitForSeconds(5f);
            if (flash_cam)
                flash_cam.SetActive(false);
        }
    }

    public void stopAutoSelect_Bat() {
        isSkipAutoSelect = true;
    }


    /// <summary>
    /// Every request first hides the start and accessory panels, the main canvas and the minimap
    /// camera. Most cases end with yield break, so only batsmanentry reaches the tail that switches
    /// cameras and begins the batsman entry. Unknown names and the logo cases do nothing more.
    /// </summary>
    IEnumerator LoadCutScene(string val) {

        if (GameObject.Find("Gamestart"))
        {
            GameObject.Find("Gamestart").SetActive(false);
        }

        if (GameObject.Find("acc_pannal"))
        {
            GameObject.Find("acc_pannal").SetActive(false);
        }

        canvas_active_state(false);
        if (GameObject.Find("miniMapCam"))
            GameObject.Find("miniMapCam").GetComponent<Camera>().enabled = false;

        switch (val) {
            // Second-innings umpire entry: blocks input briefly, spawns the umpire-entry prefab
            // and after 0.1 s gives it playAfterUmpireEntry2 as the name to call back.
            case "umpireentry2":

                Sound_Obj.SendMessage("enableclaforumpentry");
                canvas_active_state(false);

                logo_Canvas.GetComponent<removeCanvas_blocker>().blockAll_fewSec();


                gameObject.SendMessage("startFlashCam");

                skip_obj = Instantiate(umpireentryprefab);
                yield return new WaitForSeconds(0.1f);
                skip_obj.SendMessage("returnFunction", "playAfterUmpireEntry2");
                Sound_Obj.SendMessage("PlayEffect", "croud_entry");

                yield break;
                
            // First-innings umpire entry. It follows the same steps with a 0.2 s wait and
            // playAfterUmpireEntry as the callback name.
            case "umpireentry":


                stadiumRotateOnCutScene();

                Sound_Obj.SendMessage("enableclaforumpentry");
                canvas_active_state(false);

                logo_Canvas.GetComponent<removeCanvas_blocker>().blockAll_fewSec();


                gameObject.SendMessage("startFlashCam");

                skip_obj = Instantiate(umpireentryprefab);
                yield return new WaitForSeconds(0.2f);
                skip_obj.SendMessage("returnFunction", "playAfterUmpireEntry");
                Sound_Obj.SendMessage("PlayEffect", "croud_entry");
                
                yield break;

            case "logoanim_canvas":
                yield break;

            case "logoanim":
                yield break;

            case "logoanim_freez":
                yield break;


            case "batsmanentry":


                break;

            case "walkout":
                // Runs only when no batsman-out clone exists. Fielders are hidden and lose their
                // scripts, and the walk-out prefab is given the fielders and keeper from
                // FielderCreation before generating its batsman. After the waits, the skip button
                // and the cutscene are linked both ways and the walk_out scroll opens.
                if(!GameObject.Find("batsman_out(Clone)")){
                    cutsceneRuneState(true);
                    gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
                    gameObject.SendMessage("startFlashCam");
                    canvas_active_state(false);
                    gameObject.SendMessage("DisableUI_2sec");
                    gameObject.GetComponent<FielderCreation>().RemoveFielderScript();
                    gameObject.SendMessage("hideAllFielders");
                    skip_btn.SetActive(true);
                    skip_obj = Instantiate(batsmanwalkoutprefab);
                    skip_obj.GetComponent<walkoutForIngameChar>().setFielders(gameObject.GetComponent<FielderCreation>().setAllFielders());
                    skip_obj.GetComponent<walkoutForIngameChar>().setKeeper(gameObject.GetComponent<FielderCreation>().setKeeper_cutscene());
                    skip_obj.GetComponent<walkoutForIngameChar>().generateBatsman();
                    yield return new WaitForSeconds(0.1f);
                    if (GameObject.Find("Gamestart"))
                    {
                        GameObject.Find("Gamestart").SetActive(false);
                    }

                    if (GameObject.Find("acc_pannal"))
                    {
                        GameObject.Find("acc_pannal").SetActive(false);
                    }

                    yield return new WaitForSeconds(0.1f);
                    skip_btn.SetActive(true);
                    skip_btn.SendMessage("skipObj", skip_obj);
                    skip_obj.SendMessage("skipbtn", skip_btn);
                    Sound_Obj.SendMessage("PlayEffect", "croud_entry");
                    show_Scroll_detail("walk_out");

                    if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") != "samplematch" && PlayerPrefs.GetString(profile_id + "isCapton" + PlayerPrefs.GetInt("mid")) != "y")
                    {
                        batsmanwalkoutprefab = null;
                    }
                }
                yield break;

            // The celebration sound depends on the stand: division, practice and sample stands
            // play Player celebration, and the rest play 50&100. The skip-button link is wrapped
            // in try, so a failure there is logged and the batsman scroll still shows.
            case "50":
                cutsceneRuneState(true);
                gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
                gameObject.SendMessage("startFlashCam");
                if (

                    PlayerPrefs.GetString(profile_id + "myCurrentStand") == "3rdDivition" ||
                    PlayerPrefs.GetString(profile_id + "myCurrentStand") == "2ndDivition" ||
                    PlayerPrefs.GetString(profile_id + "myCurrentStand") == "1stDivition" ||
                    PlayerPrefs.GetString(profile_id + "myCurrentStand") == "Practice" ||
                    PlayerPrefs.GetString(profile_id + "myCurrentStand") == "samplematch")
                {
                    Sound_Obj.SendMessage("PlayEffect", "Player celebration");
                }
                else
                {
                    Sound_Obj.SendMessage("PlayEffect", "50&100");
                }

                canvas_active_state(false);

                skip_obj = Instantiate(fiftyprefab);

                yield return new WaitForSeconds(0.1f);
                try
                {
                    skip_btn.SetActive(true);
                    skip_btn.SendMessage("skipObj", skip_obj);
                    skip_obj.SendMessage("skipbtn", skip_btn);
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                }

                if (GameObject.Find("Canvas_scroll_detail"))
                {
                    GameObject.Find("Canvas_scroll_detail").GetComponent<Canvas>().enabled = true;
                }


                skip_btn.SetActive(true);
                show_Scroll_detail("batsman_detail");

                yield break;

            // Hundred follows the same flow as fifty with the hundred prefab, but without the try
            // around the skip link.
            case "100":
                cutsceneRuneState(true);
                gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
                gameObject.SendMessage("startFlashCam");
                if (

                    PlayerPrefs.GetString(profile_id + "myCurrentStand") == "3rdDivition" ||
                    PlayerPrefs.GetString(profile_id + "myCurrentStand") == "2ndDivition" ||
                    PlayerPrefs.GetString(profile_id + "myCurrentStand") == "1stDivition" ||
                    PlayerPrefs.GetString(profile_id + "myCurrentStand") == "Practice" ||
                    PlayerPrefs.GetString(profile_id + "myCurrentStand") == "samplematch")
                {
                    Sound_Obj.SendMessage("PlayEffect", "Player celebration");
                }
                else
                {
                    Sound_Obj.SendMessage("PlayEffect", "50&100");
                }
                canvas_active_state(false);
                canvas_active_state(false);

                skip_obj = Instantiate(hundredprefab);
                yield return new WaitForSeconds(0.1f);
                skip_btn.SetActive(true);
                skip_btn.SendMessage("skipObj", skip_obj);
                skip_obj.SendMessage("skipbtn", skip_btn);

                if (GameObject.Find("Canvas_scroll_detail"))
                {
                    GameObject.Find("Canvas_scroll_detail").GetComponent<Canvas>().enabled = true;
                }
                skip_btn.SetActive(true);
                show_Scroll_detail("batsman_detail");
                yield break;

            // ispartnershipGenerated lets only one partnership run at a time and keeps
            // hideCanvasforFewSec looping. Auto-simulation pauses; after 3.01 s the prefab is
            // removed, the flags clear, the canvas, Gamestart and minimap return, and simulation
            // resumes.
            case "partnership":
                if (!ispartnershipGenerated)
                {

                    cutsceneRuneState(true);
                    gameObject.SendMessage("startFlashCam");
                    gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
                    DisableUI_Fewsec();
                    gameObject.SendMessage("autoSimulateController", false);
                    ispartnershipGenerated = true;
                    gameObject.SendMessage("hideCanvasforFewSec");
                    partnership_Show.SetActive(true);
                    gameObject.SendMessage("waititmefordetailload", partnership_Show);
                    skip_btn.SetActive(false);
                    skip_obj = Instantiate(partnershipPrefab);

                    if (
                        PlayerPrefs.GetString(profile_id + "myCurrentStand") == "3rdDivition" ||
                        PlayerPrefs.GetString(profile_id + "myCurrentStand") == "2ndDivition" ||
                        PlayerPrefs.GetString(profile_id + "myCurrentStand") == "1stDivition" ||
                        PlayerPrefs.GetString(profile_id + "myCurrentStand") == "Practice" ||
                        PlayerPrefs.GetString(profile_id + "myCurrentStand") == "samplematch")
                    {
                        Sound_Obj.SendMessage("PlayEffect", "Player celebration");
                    }
                    else
                    {
                        Sound_Obj.SendMessage("PlayEffect", "croud_entry");
                    }

                    yield return new WaitForSeconds(3.01f);
                    Destroy(skip_obj);

                    ispartnershipGenerated = false;
                    cutsceneRuneState(false);
                    canvas_active_state(true);
                    gamestart_obj.SetActive(true);
                    partnership_Show.GetComponent<Image>().enabled = false;
                    partnership_Show.SetActive(false);
                    if (GameObject.Find("miniMapCam"))
                        GameObject.Find("miniMapCam").GetComponent<Camera>().enabled = true;


                    gameObject.SendMessage("autoSimulateController", true);
                    partnership_Show.SetActive(false);
                    if (GameObject.Find("Partnership(Clone)"))
                    {
                        Destroy(GameObject.Find("Partnership(Clone)"));
                    }
                    // After the batsmen are reset, FielderCreation's hard reset repeats every 0.1
                    // s until the striker's x position reaches 5.0; with the striker at x 4.9, for
                    // example, another reset runs.
                    gameObject.GetComponent<BatsmanCreation>().preResetBatsman();
                    if (GameObject.Find("striker")) {
                        do
                        {
                            gameObject.GetComponent<FielderCreation>().hardreset_play();
                            yield return new WaitForSeconds(0.1f);
                        }
                        while (GameObject.Find("striker").transform.position.x < 5.0f);

                    }
                }
                yield break;

            // Shows only when no partnership is running and no over-end clone exists yet. The
            // canvas stays on because canvas_active_state lets the over-end clone override the
            // cutscene flag. An ad follows in the sample match.
            case "overend":
                if (!ispartnershipGenerated)
                {
                    if (!GameObject.Find("overend(Clone)"))
                    {
                        cutsceneRuneState(true);
                        StadiumRotationChk();
                        gameObject.SendMessage("startFlashCam");
                        gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
                        Sound_Obj.SendMessage("PlayEffect", "wave");
                        canvas_active_state(true);
                        overendplayer = Instantiate(overendprefab);
                        yield return new WaitForSeconds(0.01f);
                        canvas_active_state(true);
                        if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") == "samplematch")
                        {
                            unityAdsObj.GetComponent<unityAdsScript>().ShowAd();
                        }
                    }
                }

                yield break;

            // Spawns the warm-up prefab linked to the skip button, then raises Enable_ui_warmup
            // for 2.5 s so Update shows the canvas during that time.
            case "bowlerwarmup":
                gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
                canvas_active_state(false);

                yield return new WaitForSeconds(0);
                skip_btn.SetActive(true);
                skip_obj = Instantiate(bowlerwarmup);
                skip_btn.SendMessage("skipObj", skip_obj);
                skip_obj.SendMessage("skipbtn", skip_btn);
                yield return new WaitForSeconds(0);
                Sound_Obj.SendMessage("PlayEffect", "croud_entry");
                bowlerwarmup = null;
                Enable_ui_warmup = true;
                yield return new WaitForSeconds(2.5f);
                Enable_ui_warmup = false;
                yield break;

            default:
                yield break;
        }
        UnityEngine.Debug.Log("come from");
        // Reached only from batsmanentry. Captain and quick-start matches show the squad and
        // batsman selection panels unless stopAutoSelect_Bat has been called; all other matches go
        // straight to startEntry_player.
        GameObject.Find("CameraMover").GetComponent<camtransing>().ActivateCam("Camera");
        GameObject.Find("CameraMover").GetComponent<camtransing>().ActivateNextCam();
        if(PlayerPrefs.GetString("QuickstartStadium_name") != string.Empty || PlayerPrefs.GetString(profile_id + "isCapton" + PlayerPrefs.GetInt("mid")) == "y")
        {
            if (!isSkipAutoSelect)
            {
                selection_pannel.SetActive(true);
                batSelect_select.SetActive(true);
            }
            else
            {
                gameObject.SendMessage("startEntry_player"); 
            }
        }
        else
        {
            gameObject.SendMessage("startEntry_player"); 
        }
    }

    /// <summary>
    /// Decides whether the user's batsman gets an entry cutscene, using the same test as the
    /// walk_in scroll; the sample match always gets one. The selection panels are closed if they
    /// are showing.
    /// </summary>
    IEnumerator startEntry_player() {

        var batsmanWalk_new_career = false;

        if (PlayerPrefs.GetString(profile_id + "currentresultsetprefab") != "samplematch") {
            if (PlayerPrefs.GetInt("user_bat_id") < 2)
            {
                int bat1_id = gameObject.GetComponent<BatsmanCreation>().getBatsman1id();
                int bat2_id = gameObject.GetComponent<BatsmanCreation>().getBatsman2id();
                if (bat1_id < 2 && bat2_id < 2)
                {
                    batsmanWalk_new_career = true;
                }
            }
            else if (PlayerPrefs.GetInt("user_bat_id") == gameObject.GetComponent<BatsmanCreation>().getStrikercount())
            {
                batsmanWalk_new_career = true;
            }
        }
        else
        {
            batsmanWalk_new_career = true;
        }


        if (GameObject.Find("squad selection panel"))
        {
            selection_pannel.SetActive(false);
        }

        if (GameObject.Find("batsmanSelect"))
        {
            batSelect_select.SetActive(false);
        }



        // On the entry path, the first entry is marked in PlayerPrefs once per instance, the
        // cutscene state is held and the UI is blocked for 8 s. After 0.2 s the entry prefab is
        // linked to the skip button and the walk_in scroll opens. Without an entry, the walk
        // script is simply removed from the batsmen.
        if (batsmanWalk_new_career) {
            if(isFirstEntry)
            {
                PlayerPrefs.SetString(profile_id+"isFirstEntry", "y");
                isFirstEntry = false;
            }
            cutsceneRuneState(true);
            hide_all_scroll();

            stadiumRotateOnCutScene();

            

            gameObject.GetComponent<UmbireCreation_new_mod>().umbireAnimStart();
            Sound_Obj.SendMessage("enableclaforumpentry");

            gameObject.SendMessage("startFlashCam");

            canvas_active_state(false);
            gameObject.SendMessage("DisableUI_8sec");

            Sound_Obj.SendMessage("PlayEffect", "croud_entry");

            Sound_Obj.GetComponent<Sound_Play>().DebuSoundPlay();


            gameObject.SendMessage("stopsimlatewalkout", true);
            skip_obj = Instantiate(batsmanentryprefab);
            yield return new WaitForSeconds(0.2f);
            skip_btn.SetActive(true);
            skip_btn.SendMessage("skipObj", skip_obj);
            skip_obj.SendMessage("skipbtn", skip_btn);

            show_Scroll_detail("walk_in");
        } else {
            gameObject.SendMessage("unloadWalkScriptToBatsman");
        }

    }



    public void stadiumRotateOnCutScene()
    {
    }

    public void StadiumRotationChk()
    {
    }


    /// <summary>
    /// Sends itself again every 0.005 s while the partnership flag is set, keeping the canvas off
    /// until the flag clears.
    /// </summary>
    IEnumerator hideCanvasforFewSec() {
        if (ispartnershipGenerated)
        {
            canvas_active_state(false);
            yield return new WaitForSeconds(0.005f);
            gameObject.SendMessage("hideCanvasforFewSec");
        }

    }


    /// <summary>
    /// Shows the canvas unless a logo-freeze coroutine has cleared uiEnabled.
    /// </summary>
    public void tryToEnableUI() {
        if (uiEnabled)
        {
            canvas_active_state(true);
        }
    }




    public void cutsceneRuneState(bool val) {
        isCutsceneRun = val;
    }




    void Update() {




        // The pause button is looked up only once; while it exists it is hidden on every frame.
        if (paused_btn_main)
        {
            paused_btn_main.SetActive(false);
        }
        else
        {
            if (!isStopFindpaused)
            {
                paused_btn_main = GameObject.Find("phaused_manual");
                isStopFindpaused = true;
            }
        }



        // While the entry clone named here exists, the canvas is forced off before any guard is
        // checked.
        if (GameObject.Find("sachinentry(Clone)"))
        {
            canvas_active_state(false);
        }

        // All UI handling is skipped while gameplay is stopped, while the current innings is not
        // the user's, or while any cutscene, camera view or celebration object named here exists.
        if (gameObject.GetComponent<FielderCreation>().isStopUpdate ||
            PlayerPrefs.GetInt("currentInnings") != PlayerPrefs.GetInt("MyInnings") ||
            isStopUpdate
            || GameObject.Find("Partnership(Clone)") ||
            GameObject.Find("hawkeyeCam_front") ||
            GameObject.Find("hawkeyeCam") ||
            GameObject.Find("wagoneyeCam") ||
            GameObject.Find("batsman_100cele(Clone)") ||
            GameObject.Find("batsman_50cele(Clone)") ||
            GameObject.Find("overend(Clone)") ||
            GameObject.Find("batsman_out(Clone)")||
            GameObject.Find("sachinentry(Clone)"))
            return;




        if (!gamestart_obj)
        {
            gamestart_obj = GameObject.Find("Gamestart");
        }


        // Runs on every frame that passes the guards, so a scroll panel stays visible only while
        // one of them holds.
        hide_all_scroll();


        if (GameObject.Find("fielder_sa_wkCele(Clone)"))
            Destroy(GameObject.Find("fielder_sa_wkCele(Clone)"));


        // A running cutscene keeps the canvas off. Among the checks that follow, Enable_ui_warmup
        // comes last and so wins over the disable flags.
        if (isCutsceneRun) {
            canvas_active_state(false);
            return;
        }

        if (!uiEnabled)
        {
            GameObject.Find("Canvas_scroll_detail").GetComponent<Canvas>().enabled = false;
            canvas_active_state(false);
        }

        if (logo_freez || isDisable_ui)
        {
            canvas_active_state(false);
        }

        if (Enable_ui_warmup)
        {
            canvas_active_state(true);
        }
    }


    /// <summary>
    /// Clears every flag that hides the UI and turns the canvas on, with the start and accessory
    /// panels hidden.
    /// </summary>
    public void showCanvas_overend() {
        uiEnabled = true;
        logo_freez = false;
        isDisable_ui = false;
        if (GameObject.Find("Gamestart"))
        {
            GameObject.Find("Gamestart").SetActive(false);
        }

        if (GameObject.Find("acc_pannal"))
        {
            GameObject.Find("acc_pannal").SetActive(false);
        }

        canvas_active_state(true);

    }


    /// <summary>
    /// Holds isDisable_ui for 8 s; DisableUI_2sec does the same for 2 s.
    /// </summary>
    IEnumerator DisableUI_8sec() {
        isDisable_ui = true;
        yield return new WaitForSeconds(8);
        isDisable_ui = false;
    }

    IEnumerator DisableUI_2sec() {
        isDisable_ui = true;
        yield return new WaitForSeconds(2);
        isDisable_ui = false;
    }

    /// <summary>
    /// Public entry point for the 2 s block, sent through SendMessage so the coroutine starts.
    /// </summary>
    public void DisableUI_Fewsec() {
        gameObject.SendMessage("DisableUI_2sec");
    }

    /// <summary>
    /// Clears the disable flag at once and asks for the canvas.
    /// </summary>
    public void EndbleUI_Fewsec() {
        isDisable_ui = false;
        canvas_active_state(true);
    }


    /// <summary>
    /// Keeps the UI off for 0.8 s while the freeze logo is destroyed after 0.6 s, then turns the
    /// scroll canvas back on and clears the freeze flags. destroylogofreez1 does the same for the
    /// second logo and also hides the canvas at the start.
    /// </summary>
    IEnumerator destroylogofreez() {
        uiEnabled = false;
        yield return new WaitForSeconds(0.6f);
        Destroy(logo_freez_obj);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("Canvas_scroll_detail").GetComponent<Canvas>().enabled = true;
        logo_freez = false;
        uiEnabled = true;

    }

    IEnumerator destroylogofreez1() {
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
    /// Destroys the tracked over-end instance, stopping its sound, and also any clone found by that
    /// name.
    /// </summary>
    public void removeOverendCutScene() {
        if (overendplayer) {
            Sound_Obj.SendMessage("PlayEffect", "");
            Destroy(overendplayer);
        }


        for (int i = 0; i < 3; i++) {
            if (GameObject.Find("overend(Clone)")) {
                Destroy(GameObject.Find("overend(Clone)"));
            }
        }
    }

    IEnumerator warmup_time() {
        yield return new WaitForSeconds(1.05f);
    }

    /// <summary>
    /// Passes the ball object on to the joystick.
    /// </summary>
    public void sendBalltojoystick(GameObject val) {
        joystickObj.SendMessage("setballtojoystick", val);
    }

    /// <summary>
    /// Fills the team list with the user's side first. Batting names and styles come from the base
    /// lists in non-captain career matches and from GameDetails otherwise, followed by the
    /// opponent's bowlers and styles. The opponent's bowling style texts are cached for
    /// bowlingStyle_Display, and the list hides itself after 2.05 s.
    /// </summary>
    public void enable_teamlist() {
        teamlist.SetActive(true);

        if (PlayerPrefs.GetString("QuickstartStadium_name") == string.Empty && PlayerPrefs.GetString(profile_id + "isCapton" + PlayerPrefs.GetInt("mid")) == "n")
        {
            PlayerCurrendTeam_id(PlayerPrefs.GetString("myTeam"));
            teamlist.SendMessage("setBattingTeam", getBatsmanList());
            teamlist.SendMessage("setBattingType_bat", getBowlerStyle());
        }
        else
        {
            teamlist.SendMessage("setBattingTeam", GameDetail.GetComponent<GameDetails>().getPlayerNames());
            teamlist.SendMessage("setBattingType_bat", GameDetail.GetComponent<GameDetails>().getPlayerBowlstyle());
        }



        PlayerCurrendTeam_id(PlayerPrefs.GetString("myOpp"));
        teamlist.SendMessage("setBowlingTeam", getBowlerList());
        teamlist.SendMessage("setBattingType_bowl", getBowlerStyle());
        opp_bowlStyle_dis = getBowlingStyle_selectionList();
        gameObject.SendMessage("remove_teamlist");
    }

    string[] opp_bowlStyle_dis;

    /// <summary>
    /// Returns the cached style text at index val; it works only after enable_teamlist has run and
    /// for indexes inside the opponent's list.
    /// </summary>
    public string bowlingStyle_Display(int val) {
        return opp_bowlStyle_dis[val];
    }

    IEnumerator remove_teamlist() {
        yield return new WaitForSeconds(2.05f);
        teamlist.SetActive(false);
    }



    /// <summary>
    /// After 0.25 s, enables the Canvas component on the object named Canvas.
    /// </summary>
    IEnumerator enableCanvas() {

        yield return new WaitForSeconds(0.25f);

        GameObject.Find("Canvas").GetComponent<Canvas>().enabled = true;
    }

    bool isPhauseBtnPress;


    public GameObject pause_btn;


    /// <summary>
    /// Pause from the in-game button: shows the paused window, hides the canvas, disables the
    /// AudioListener and stops time. isPhauseBtnPress lets resumegame bring the canvas back.
    /// </summary>
    public void applicationpausebyuser() {
        passedWindows.SetActive(true);
        canvas_active_state(false);
        Sound_Obj.GetComponent<AudioListener>().enabled = false;
        isPhauseBtnPress = true;

        Time.timeScale = 0f;
    }

    /// <summary>
    /// Unity calls this with false when the app returns to the foreground. Then, unless a
    /// special-shot object is present, the button blocker canvas is disabled. If the Gamestart
    /// panel is also not found, because it is inactive or absent, the game pauses behind the paused
    /// window. The logo canvas is disabled on every call.
    /// </summary>
    public void OnApplicationPause(bool Passed) {

        if (!GameObject.Find("specialshort") && !Passed) {

            GameObject.Find("buttonBlocker").GetComponent<Canvas>().enabled = false;
            if (!GameObject.Find("Gamestart") )
            {
                passedWindows.SetActive(true);
                Time.timeScale = 0;
                Sound_Obj.GetComponent<AudioListener>().enabled = false;
            }
        }
        logo_Canvas.GetComponent<Canvas>().enabled = false;
    }

    /// <summary>
    /// Restarts time and sound and shows the pause button; the canvas returns only if the pause
    /// came from applicationpausebyuser.
    /// </summary>
    public void resumegame() {
        Time.timeScale = 1.0f;
        pause_btn.SetActive(true);
        
        if(isPhauseBtnPress)
        {
            canvas_active_state(true);
            isPhauseBtnPress = false;
        }
        
        Sound_Obj.GetComponent<AudioListener>().enabled = true;
    }

    float delayTime;

    public void SetDelay(float val) {
        delayTime = val;
        delayTime = 0.25f;
    }

    public void unlockSpecialStart() {
    }

    /// <summary>
    /// Shows the tutorial popup only in the first career match, and never in the sample match.
    /// </summary>
    public void scorle_match_tut(string val) {
        if (PlayerPrefs.GetString(profile_id+"currentresultsetprefab") != "samplematch" && PlayerPrefs.GetString(profile_id+"isfirstmatch") == "y")
        {
            popup_player_info.text = val;
            popup_player_box.SendMessage("Start_popup");
        }
    }

    /// <summary>
    /// After 1 s, makes the given panel's Image visible, which reveals scrolls opened a moment
    /// earlier.
    /// </summary>
    IEnumerator waititmefordetailload(GameObject val) {
        yield return new WaitForSeconds(1);
        val.GetComponent<Image>().enabled = true;
    }


    IEnumerator loaduitime() {
        yield return new WaitForSeconds(3f);
    }

    public void loadcustset() {
        gameObject.SendMessage("logset");
    }

    /// <summary>
    /// After 1.7 s, asks GameController to turn the canvas on.
    /// </summary>
    IEnumerator logset() {
        yield return new WaitForSeconds(1.7f);
        GameObject.Find("GameController").SendMessage("canvas_active_state", true);
    }

    /// <summary>
    /// Plays an ad only when the profile's isAdsShow is y.
    /// </summary>
    public void ShowAds() {
        if(PlayerPrefs.GetString(profile_id + "isAdsShow") == "y")
        {
            unityAdsObj.SendMessage("ShowAd");
        }
    }



    /// <summary>
    /// Ball numbers supplied by currentBall and lastBall for ad pacing.
    /// </summary>
    int current_ball_for_ads, last_ball_for_ads;


    public void currentBall(int val)
    {
        current_ball_for_ads = val;
    }

    public void lastBall(int val)
    {
        last_ball_for_ads = val;
    }

    /// <summary>
    /// With ads on, an ad plays once at least six balls have passed since the last one. With last
    /// 10 and current 16 it plays and last moves to 16; with current 15 nothing happens.
    /// </summary>
    public void ShowRunAds() {
        if (PlayerPrefs.GetString(profile_id + "isAdsShow") == "y")
        {
            if ( last_ball_for_ads <= current_ball_for_ads - 6)
            {
                unityAdsObj.SendMessage("ShowAd");
                last_ball_for_ads = current_ball_for_ads;
            }
        }
    }


    /// <summary>
    /// Copies the current stumps and parks the copy far away at (1000,1000,1000), destroying any
    /// earlier copy first.
    /// </summary>
    public void storeCurrentStump() {

        if(stump_dup != null)
        {
            Destroy(stump_dup);
        }

        stump_dup = Instantiate(stumbs);
        stump_dup.transform.position = new Vector3(1000f, 1000f, 1000f);

    }

    /// <summary>
    /// Swaps the two sets: the copy moves to the origin and the live stumps are parked.
    /// storeCurrentStump has to run first so that stump_dup exists.
    /// </summary>
    public void show_dup_stump() {

        stump_dup.transform.position = new Vector3(0f, 0f, 0f);
        stumbs.transform.position = new Vector3(1000f, 1000f, 1000f);



    }


    /// <summary>
    /// Brings the live stumps back to the origin and drops the copy. If the stumps have been
    /// destroyed, the MissingReferenceException is printed rather than thrown.
    /// </summary>
    public void destroy_stump()
    {
        try
        {
            stumbs.transform.position = new Vector3(0f, 0f, 0f);
            Destroy(stump_dup);
            stump_dup = null;

        }
        catch(MissingReferenceException e)
        {
            print(e);
        }
    }



    /// <summary>
    /// Opens the own-game tutorial only when the selection dialog has a ForSelectionMatchStart
    /// component.
    /// </summary>
    public void playOwngametut()
    {
        if (select_dialog.GetComponent<ForSelectionMatchStart>())
        {
            select_tut_obj.SetActive(true);
            select_dialog.GetComponent<ForSelectionMatchStart>().changeTut("owngame");
        }

    }

    /// <summary>
    /// Quitting during a quick-play match takes 1 from CashInHand and stores -1 under
    /// QuickplayCashAdded.
    /// </summary>
    void OnApplicationQuit()
    {
        
        if (PlayerPrefs.GetString("QuickplayStadium") != string.Empty)
        {
            PlayerPrefs.SetInt(profile_id + "CashInHand", PlayerPrefs.GetInt(profile_id + "CashInHand") - 1);
            PlayerPrefs.SetInt(profile_id + "QuickplayCashAdded", -1);
        }
    }

    public bool checkAllRemove()
    {
        return isAllRemove;
    }

    /// <summary>
    /// Does nothing in the second innings. Otherwise it clears the fielders, batsmen and umpires
    /// and sets isAllRemove.
    /// </summary>
    public void removeAllChar()
    {
        if (PlayerPrefs.GetInt("MyInnings") == 2)
        {
            return;
        }
        gameObject.GetComponent<FielderCreation>().removeAllChar();
        gameObject.GetComponent<BatsmanCreation>().removeAllChar();
        gameObject.GetComponent<UmbireCreation_new_mod>().removeAllChar();
        isAllRemove = true;
    }

    public void isStopUpdateForGameplay(bool val)
    {
        if(val)
        {
            isStopUpdate = true;
        }
        else
        {
            isStopUpdate = false;
        }
    }

    // What the keeper tells the controller: the extra the umpire signals ("lb", "wd", "nb"), a
    // no-ball's blocked reset, a run-out called.
    public string extraCall = string.Empty;
    public bool isblockReset_noball, isRunoutCalled;

    public void ExtraCall(string val) {
        extraCall = val;
    }

    public void blockReset_noball(bool val) {
        isblockReset_noball = val;
    }

    public void runoutCalled() {
        isRunoutCalled = true;
    }

    public void runoutAnimcall() {
        show_uiEffects("runout");
    }

    /// <summary>
    /// The batsman nearer the wicket the keeper broke is run out.
    /// </summary>
    public void runoutSinario(GameObject keeper) {
        Vector3 keeperPos = keeper.transform.position;
        // The striker is picked only when strictly closer to the keeper: a striker 3 m away
        // against a non-striker 12 m away gives striker, and equal distances pick the non-striker.
        bool striker = Vector3.Distance(GameObject.Find("striker").transform.position, keeperPos) < Vector3.Distance(GameObject.Find("nonstriker").transform.position, keeperPos);
        gameObject.SendMessage("ChangeBatsman", striker ? "striker" : "nonstriker");
    }

    // The not-out is given: back to the play's camera and on with the game.
    public void EndOfNotOut() {
        GameObject.Find("umpireCamera").GetComponent<Camera>().enabled = false;
        GameObject.Find("Main Camera").GetComponent<Camera>().enabled = true;
        continuegame();
    }
}
