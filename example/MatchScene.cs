// The match scene, under every stadium name the loading screen may pick: the GameController (CreateGameObject and
// its creation, camera, HawkEye and wagon wheel components), the autosimulator (creategameobject_opp and siblings),
// the canvases, cameras and named objects the scripts find, the placeholder prefabs, and the match ball.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// Register puts Build under every name in Names, so loading any of those scene names builds the
/// same match world.
/// </summary>
public static class MatchScene
{
	/// <summary>Ground names of the loading screen, and the lower-cased team and country names it can also load.</summary>
	public static readonly string[] Names =
	{
		"perth", "adelaide", "sydney", "brisbane", "sydney city", "melbourne", "melbourne city", "hobart",
		"chennai", "delhi", "punjab", "kolkata", "mumbai", "rajasthan", "bangalore", "hyderabad", "gujarat", "pune",
		"old_trafford_stadium", "lordsground", "trentbridge_stadium", "Headingly", "London_Oval", "general", "divStadium",
		"india", "australia", "england", "pakistan", "south africa", "new zealand", "sri lanka", "west indies",
		"bangladesh", "zimbabwe", "ireland", "netherlands", "scotland", "afghanistan", "canada", "nepal", "kenya",
	};

	/// <summary>
	/// Runs from Host's static constructor. The indexer overwrites, so a name here that matched an
	/// existing key would replace that scene's builder.
	/// </summary>
	public static void Register()
	{
		foreach (string name in Names) Host.Scenes[name] = Build;
	}

	/// <summary>
	/// The object's active state and the Camera's enabled flag are set separately. Cam(name, true,
	/// false) gives an active object whose camera is disabled, and Cam(name, false) gives an
	/// inactive object whose camera is enabled.
	/// </summary>
	static GameObject Cam(string name, bool active = true, bool enabled = true, GameObject parent = null)
	{
		GameObject go = Make(name, parent, active);
		Add<Camera>(go).enabled = enabled;
		return go;
	}

	/// <summary>
	/// Builds an inactive child with an Image and the component T, and returns T; callers take its
	/// gameObject. DetailPanels.Fill later depends on that Image being there.
	/// </summary>
	static T Panel<T>(string name, GameObject parent) where T : Component
	{
		GameObject go = Make(name, parent, false);
		Add<Image>(go);
		return Add<T>(go);
	}

	/// <summary>
	/// Order matters here. Kept runs first so that GameDetail and Sound_Obj exist. The stump and
	/// celebration prefabs are registered before DetailPanels.Fill loads one of them by path. Fill
	/// runs only after every panel and prefab field of the CreateGameObject is set.
	/// </summary>
	public static void Build()
	{
		MainMenuScene.Kept();

		// Cameras and camera rigs
		GameObject main = Cam("Main Camera", true, false);
		main.tag = "MainCamera";
		// The main camera sits at (-20, 6, 0) and faces (5, 0, 0), which is the x and z of the
		// Position marker placed below at (5, 0.05, 0).
		main.transform.position = new Vector3(-20f, 6f, 0f);
		main.transform.LookAt(new Vector3(5f, 0f, 0f));
		Add<gamezoomcam>(Cam("gamezoomcam"));
		Cam("umpireCamera", true, false);
		Cam("miniMapCam");
		GameObject mover = Make("CameraMover");
		Add<camtransing>(mover);
		// Camera and Camera1 are children of CameraMover, so moving the rig moves both. Each
		// starts with its Camera disabled.
		Cam("Camera", true, false, mover);
		Cam("Camera1", true, false, mover);
		// The four hawk-eye cameras and the two wagon-wheel cameras start inactive. They are
		// handed to HawkEye and wagonwheelStorage further down.
		GameObject hawkCam = Cam("hawkeyeCam", false), hawkFront = Cam("hawkeyeCam_front", false);
		GameObject hawkDub = Cam("hawkeyeCam_dub", false), hawkFrontDub = Cam("hawkeyeCam_front_dub", false);
		GameObject wagonCam = Cam("wagoneyeCam", false), wagonDub = Cam("wagoneyeCam_dub", false);

		// Canvases
		GameObject canvas = Make("Canvas");
		Add<Canvas>(canvas);
		Make("Gamestart", canvas);
		Make("Gamestart_opp", canvas);
		Make("acc_pannal", canvas);
		// Stick keeps its RunController and is also given to the Position marker's ChangePos
		// below.
		GameObject stick = Make("Stick", canvas);
		Add<RunController>(stick);
		Make("sideChange", canvas);
		Make("phaused_manual", canvas);
		GameObject pause = Make("pause_btn", canvas);
		GameObject passed = Make("passedWindows", canvas, false);
		GameObject joystick = Make("joystick", canvas);
		Add<joystick>(joystick);
		GameObject teamlist = Make("teamlist", canvas, false);
		// The local t is the teamlist script. Its two text children have names with spaces, so a
		// host command must put them in double quotes.
		teamlist t = Add<teamlist>(teamlist);
		t.batTeam = WithText("batting team", "", teamlist).GetComponent<Text>();
		t.bowlTeam = WithText("bowling team", "", teamlist).GetComponent<Text>();
		// select_tut_obj starts inactive, so select_dialog and its ForSelectionMatchStart stay out
		// of the active hierarchy until select_tut_obj is switched on.
		GameObject selectTut = Make("select_tut_obj", canvas, false);
		GameObject selectDialog = Make("select_dialog", selectTut);
		Add<ForSelectionMatchStart>(selectDialog);
		Make("owngame", selectDialog, false);
		GameObject squadPanel = Make("squad selection panel", canvas, false);
		GameObject batSelect = Make("batsmanSelect", squadPanel, false);
		GameObject skip = Make("skip_btn", canvas, false);
		Add<skip_animation>(skip);
		// Made inactive here; DetailPanels.Fill switches it on later.
		GameObject popup = Make("popup_player_box", canvas, false);
		Text popupInfo = WithText("popup_player_info", "", popup).GetComponent<Text>();
		GameObject simulation = Make("simulationPannel", canvas, false);
		GameObject crowd = Make("Crowed_display", canvas);
		GameObject flash = Make("flash_cam", canvas);
		GameObject minimap = Make("minimap", canvas, false);
		Add<directionui>(Make("ball direction", canvas));
		GameObject toss = Make("tossnavigation", canvas);
		tossnavigation tossNav = Add<tossnavigation>(toss);
		// The toss object is an inactive child of tossnavigation. The same tossnavigation object
		// is also stored as game.tossnavigation.
		tossNav.toss = Make("toss", toss, false);

		// A second root canvas holds the five detail panels. All five start inactive, and both
		// controllers share them.
		GameObject scroll = Make("Canvas_scroll_detail");
		Add<Canvas>(scroll);
		GameObject walkIn = Panel<walkinscrolldetails>("walk_in_detail", scroll).gameObject;
		GameObject walkOut = Panel<walkout_scroll_detail>("walk_out_detail", scroll).gameObject;
		// bowler_scroll and partnership_detail have no script, so they are made directly with an
		// Image rather than through Panel. Fill disables the Image on all five panels.
		GameObject bowlScroll = Make("bowler_scroll", scroll, false);
		Add<Image>(bowlScroll);
		GameObject fiftyHundred = Panel<fiftyandhundredscroll>("fifty_hundred_detail", scroll).gameObject;
		GameObject partnership = Make("partnership_detail", scroll, false);
		Add<Image>(partnership);

		GameObject effects = Make("Canvas_SpecialEffect");
		Add<Canvas>(effects);
		Add<Special_Effects>(effects);
		GameObject blocker = Make("buttonBlocker");
		// The blocker's Canvas starts disabled. The object is given to both controllers as
		// logo_Canvas.
		Add<Canvas>(blocker).enabled = false;
		Add<removeCanvas_blocker>(blocker);
		Make("specialshort", canvas, false);
		GameObject ads = Make("unityAds");
		Add<unityAdsScript>(ads);

		// The ground: the pitch marker, the fielders' trigger zones, the cheer ball
		GameObject stadium = Make("Stadium");
		GameObject position = Make("Position");
		// Position sits at (5, 0.05, 0), which is 0.05 above y = 0. It carries a renderer, a box
		// collider, an Animator and a ChangePos wired to Stick.
		position.transform.position = new Vector3(5f, 0.05f, 0f);
		Add<Renderer>(position);
		Add<BoxCollider>(position);
		Add<Animator>(position);
		Add<ChangePos>(position).Stick = stick;
		// chearball and the match ball's copy are both put at y = -100, far under the ground level
		// of the other objects.
		Make("chearball").transform.position = new Vector3(0f, -100f, 0f);
		GameObject zones = Make("fielder zones");
		var bowlerside = Add<fielderActivater>(Make("bowlerside", zones));
		var batsmanside = Add<fielderActivater>(Make("batsmanside", zones));
		// Each zone gets a trigger sphere and an array of both zones, itself included, in the
		// order bowlerside, batsmanside. fielderActivationController is given the same order
		// below.
		foreach (fielderActivater z in new[] { bowlerside, batsmanside })
		{
			Add<SphereCollider>(z.gameObject).isTrigger = true;
			z.fieldColiderArray = new[] { bowlerside.gameObject, batsmanside.gameObject };
		}
		// The zones lie at x = -10 and x = 10, twenty units apart on the x axis. Their controller
		// field is set only after DetailPanels.Fill.
		bowlerside.transform.position = new Vector3(-10f, 0f, 0f);
		batsmanside.transform.position = new Vector3(10f, 0f, 0f);
		Add<fielderActivationController>(zones).activaters = new[] { bowlerside.gameObject, batsmanside.gameObject };

		// The stumps (Resources "Prefabs/stump") and the wicket-keeping celebration
		GameObject stump = Prefab("stump");
		// All four parts start at the same local point, (11, 0.5, 0), inside the stump prefab.
		foreach (string s in new[] { "stump_4", "stump_5", "bail_3", "bail_4" }) Make(s, stump).transform.localPosition = new Vector3(11f, 0.5f, 0f);
		// Stumps and bails at rest until the keeper breaks the wicket
		foreach (Transform part in stump.transform) { Rigidbody rb = Add<Rigidbody>(part.gameObject); rb.isKinematic = true; rb.useGravity = false; }
		// Registering the prefabs under these paths lets Resources.Load return them.
		// DetailPanels.Fill loads Prefabs/fielder_sa_wkCele, so this registration must come before
		// it.
		Engine.AddResource("Prefabs/stump", stump);
		Engine.AddResource("Prefabs/fielder_sa_wkCele", Prefab("fielder_sa_wkCele"));

		// The controllers
		GameObject controller = Make("GameController");
		GameObject auto = Make("autosimulator");
		// Each controller gets its own UmbireCreation_new_mod, and Character runs once for each.
		// The result is two separate umpire prefabs, each with an umpiresound.
		foreach (GameObject c in new[] { controller, auto })
		{
			Add<UmbireCreation_new_mod>(c).umpire = Character("umpire");
			Add<umpiresound>(c.GetComponent<UmbireCreation_new_mod>().umpire);
		}
		var fielders = Add<FielderCreation>(controller);
		fielders.fielder = Fielder();
		fielders.keeper = Keeper();
		Add<BatsmanCreation>(controller).batsman = Batsman();
		// Two sky materials, named day and evening, in that order.
		Add<ChangeGameSkybox>(controller).skyboxes = new[] { new Material { name = "day" }, new Material { name = "evening" } };
		HawkEye hawk = Add<HawkEye>(controller);
		// HawkEye's parent is a new inactive root object. Its info object is also given to
		// wagonwheelStorage below.
		hawk._parent = Make("HawkEye", null, false);
		hawk.hawkEyeCam = hawkCam; hawk.hawkEyeCam1 = hawkFront; hawk.hawkEyeCam_dub = hawkDub; hawk.hawkEyeCam1_dub = hawkFrontDub;
		hawk.info = Make("info", canvas);
		hawk.switch_btn = Make("switch_btn", canvas, false);
		hawk.ball_show = Prefab("ball_show");
		hawk.mat_line = new Material();
		// Eight colours; the last, (1, 0, 1), is magenta.
		hawk.hackColors = new[] { Color.red, Color.blue, Color.green, Color.yellow, Color.white, Color.black, Color.gray, new Color(1f, 0f, 1f) };
		wagonwheelStorage wagon = Add<wagonwheelStorage>(controller);
		wagon._parent = Make("WagonWheel", null, false);
		// wagon.info is the same object as hawk.info, so both scripts hold one info object.
		wagon.wagonCam = wagonCam; wagon.wagonCam_dub = wagonDub; wagon.info = hawk.info;
		wagon.Wagon_detail_Obj = Make("Wagon_detail", canvas, false);
		wagon.Wagon_Desc = WithText("Wagon_Desc", "", wagon.Wagon_detail_Obj).GetComponent<Text>();
		// total_run starts at "0" and sits on the main canvas, not under Wagon_detail.
		wagon.total_run = WithText("total_run", "0", canvas).GetComponent<Text>();
		wagon.mat_1 = new Material(); wagon.mat_2 = new Material(); wagon.mat_3 = new Material(); wagon.mat_4 = new Material(); wagon.mat_6 = new Material();

		// The CreateGameObject and the creategameobject_opp below are wired to the same canvas,
		// panels, popup and prefabs, so both controllers work on one set of objects.
		var game = Add<CreateGameObject>(controller);
		game.Stadium = stadium;
		game.canvas_Obj = canvas; game.minimap = minimap;
		game.walk_in_detail_show = walkIn; game.walk_out_detail_show = walkOut; game.bowler_scroll_show = bowlScroll;
		game.fifty_hundred_show = fiftyHundred; game.partnership_Show = partnership;
		game.show_ground = Prefab("show_ground");
		Add<Camera>(game.show_ground);
		// Each prefab field gets a new prefab. The opponent controller below reuses these same
		// objects rather than getting its own.
		game.batsmanentryprefab = Prefab("sachinentry");
		game.batsmanwalkoutprefab = Prefab("batsman_out");
		Add<walkoutForIngameChar>(game.batsmanwalkoutprefab);
		game.umpireentryprefab = Prefab("umpireentry");
		Add<cutsceneControl>(game.umpireentryprefab);
		game.fiftyprefab = Prefab("batsman_50cele");
		game.hundredprefab = Prefab("batsman_100cele");
		game.overendprefab = Prefab("overend");
		Add<normalplay>(game.overendprefab);
		game.bowlerwarmup = Prefab("bowlerwarmup");
		game.partnershipPrefab = Prefab("Partnership");
		game.HaddlePrefab = Prefab("huddle");
		game.logoprefab = Prefab("logo");
		game.logoprefab_freez = Prefab("logo_freez");
		game.skip_btn = skip; game.joystickObj = joystick; game.tossnavigation = toss; game.teamlist = teamlist;
		game.passedWindows = passed; game.pause_btn = pause; game.paused_btn_main = null;
		game.popup_player_box = popup; game.popup_player_info = popupInfo;
		game.logo_Canvas = blocker; game.unityAdsObj = ads;
		game.select_tut_obj = selectTut; game.select_dialog = selectDialog;
		game.Crowed_display = crowd; game.flash_cam = flash;
		game.autoSimulator = auto;
		// tossnavigation is given both controllers: the GameController and the autosimulator.
		tossNav.controller = controller; tossNav.autosimulator = auto;
		game.selection_pannel = squadPanel; game.batSelect_select = batSelect;
		game.simulationPannel = simulation;
		game.shorticon = Make("shorticon", canvas).AddComponent<Image>();
		// An empty array rather than null, so the field is set but holds no sprite.
		game.specialshort = new Sprite[0];

		// The autosimulator carries the opponent controller and its fielder and batsman scripts,
		// next to the umpire script it already got.
		var opp = Add<creategameobject_opp>(auto);
		Add<Fieldercreation_opp>(auto);
		Add<Batsmancontrol_opp>(auto);
		opp.canvas_Obj = canvas; opp.Stadium = stadium; opp.logo_Canvas = blocker; opp.unityAdsObj = ads;
		opp.walk_in_detail_show = walkIn; opp.walk_out_detail_show = walkOut; opp.bowler_scroll_show = bowlScroll;
		opp.fifty_hundred_show = fiftyHundred; opp.partnership_Show = partnership;
		opp.popup_player_box = popup; opp.popup_player_info = popupInfo; opp.skip_btn = skip;
		opp.select_dialog = selectDialog; opp.select_tut_obj = selectTut;
		opp.batsmanentryprefab = game.batsmanentryprefab; opp.umpireentryprefab = game.umpireentryprefab;
		opp.batsmanwalkoutprefab = game.batsmanwalkoutprefab; opp.fiftyprefab = game.fiftyprefab; opp.hundredprefab = game.hundredprefab;
		opp.overendprefab = game.overendprefab; opp.bowlerwarmup = game.bowlerwarmup; opp.partnershipPrefab = game.partnershipPrefab;
		opp.logoprefab_freez = game.logoprefab_freez;
		opp.skipoverui = Make("skipoverui", canvas, false);
		// Fill reads the CreateGameObject fields set above and loads a registered prefab, so it
		// must stay after both.
		DetailPanels.Fill(game, opp);
		// The zones' controller is the GameController, not the autosimulator.
		foreach (GameObject f in new[] { bowlerside.gameObject, batsmanside.gameObject }) f.GetComponent<fielderActivater>().controller = controller;

		// The match ball, not yet bowled: out of play, hidden, held
		GameObject ball = Prefab("Spheres");
		// The ball is kinematic with its renderer off, so it neither falls nor shows until a
		// script changes that. Host's push command, for example, turns isKinematic off and sets a
		// velocity.
		Add<Rigidbody>(ball).isKinematic = true;
		Add<SphereCollider>(ball);
		Add<Renderer>(ball).enabled = false;
		Add<ballcontroller>(ball);
		Add<TrailRenderer>(ball);
		// The prefab itself is left as it is. Only the copy is placed at (0, -100, 0), under the
		// ground like chearball.
		Object.Instantiate(ball).transform.position = new Vector3(0f, -100f, 0f);
	}

	/// <summary>A character prefab: an Animator, a collider, a kinematic Rigidbody and an AudioSource.</summary>
	static GameObject Character(string name)
	{
		GameObject go = Prefab(name);
		Add<Animator>(go);
		Add<BoxCollider>(go);
		Add<Rigidbody>(go).isKinematic = true;
		Add<AudioSource>(go);
		return go;
	}

	/// <summary>A fielder: the ball points of its hands that FielderControlScript looks for.</summary>
	static GameObject Fielder()
	{
		GameObject go = Character("fielder");
		// The Fielder tag goes on the prefab itself, not on its hand-point children.
		go.tag = "Fielder";
		// Fielder_ball sits 2 units above the fielder's origin; Fielder_ball_l is given no
		// position here.
		Add<Renderer>(Make("Fielder_ball", go)).transform.localPosition = new Vector3(0f, 2f, 0f);
		Add<Renderer>(Make("Fielder_ball_l", go));
		Make("fieldtimeball", go);
		Make("mixamorig:RightHandMiddle4", go);
		Add<bowlrmove>(go); // the bowler's run-up, looked for on "Bowl" only
		return go;
	}

	/// <summary>The keeper: keeperanim with the gloves' ball, the catch point and the trigger zones before him.</summary>
	static GameObject Keeper()
	{
		GameObject go = Character("keeper");
		Add<keeperanim>(go);
		Add<Renderer>(Make("KeeperBall", go));
		// swapcollider starts with the main collider object active and the second one inactive.
		swapcollider colliders = Add<swapcollider>(go);
		colliders.mainCollider = Make("keeper collider", go);
		colliders.secondcollider = Make("keeper field collider", go, false);
		Make("forAnimation_keeper", go);
		// The idle zone is 2 units forward along z from the keeper. The move zone gets no position
		// and has transVal 1.
		Add<keprcolltype>(Make("keeper idle zone", go)).transform.localPosition = new Vector3(0f, 0f, 2f);
		Add<moveKeepertoball>(Make("keeper move zone", go)).transVal = 1;
		return go;
	}

	/// <summary>
	/// A character with Batinganimation and MovementControl. Build hands it to BatsmanCreation.
	/// </summary>
	static GameObject Batsman()
	{
		GameObject go = Character("batsman");
		Add<Batinganimation>(go);
		Add<MovementControl>(go);
		return go;
	}
}
