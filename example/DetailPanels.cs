// The match scene's detail panels and cutscene parts that the scene file fills in: the walk-in, walk-out, 50/100
// and bowler scrolls' texts and flags, the cutscene prefabs' scripts and animators, the tutorial popup.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// Fill is called once from MatchScene.Build, after every panel and prefab field of the
/// CreateGameObject has been set. It reaches the panels and prefabs through those fields.
/// </summary>
public static class DetailPanels
{
	/// <summary>The flags in the order of changeFlag: the national sides, the ipl and the aus_league teams.</summary>
	static readonly string[] Flags =
	{
		"India", "Australia", "England", "Pakistan", "South Africa", "New Zealand", "Sri Lanka", "West Indies", "Bangladesh",
		"Zimbabwe", "Ireland", "Netherlands", "Scotland", "Afghanistan", "Canada", "Nepal", "Kenya",
		"chennai", "delhi", "punjab", "kolkata", "mumbai", "rajasthan", "bangalore", "hyderabad", "gujarat", "pune",
		"perth", "adelaide", "sydney", "brisbane", "sydney city", "melbourne", "melbourne city", "hobart",
	};

	/// <summary>
	/// Makes a child of panel named name, with empty text, through WithText and returns that
	/// child's Text.
	/// </summary>
	static Text T(string name, GameObject panel) => WithText(name, "", panel).GetComponent<Text>();

	public static void Fill(CreateGameObject game, creategameobject_opp opp)
	{
		// One sprite array is built here and given to both the walk-in and walk-out scripts, so
		// they share it.
		var flags = System.Array.ConvertAll(Flags, f => new Sprite { name = f });
		// MatchScene.Build gives each of these five panels an Image, through Panel or directly, so
		// GetComponent finds one. Only the Image is turned off; the object's own active state is
		// left alone.
		foreach (GameObject p in new[] { game.walk_in_detail_show, game.walk_out_detail_show, game.fifty_hundred_show, game.bowler_scroll_show, game.partnership_Show })
			p.GetComponent<Image>().enabled = false;

		GameObject g = game.walk_in_detail_show;
		// Panel<walkinscrolldetails> built this panel, so the script is already on it. The same
		// holds for the walk-out and fifty/hundred panels below.
		walkinscrolldetails walkIn = g.GetComponent<walkinscrolldetails>();
		Add<Animator>(g);
		walkIn.flag = Add<Image>(Make("flag", g));
		walkIn.flaglist = flags;
		// The controller is a new one named walkin_exit. The walk-out panel gets walkout_exit the
		// same way.
		walkIn.control = new RuntimeAnimatorController { name = "walkin_exit" };
		// Each text child is named after the field it fills, so a host command or Show can find it
		// by that name.
		walkIn.playername = T("playername", g); walkIn.age = T("age", g); walkIn.batingstyle = T("batingstyle", g);
		walkIn.level = T("level", g); walkIn.mat = T("mat", g); walkIn.inn = T("inn", g); walkIn.runs = T("runs", g);
		walkIn.fifty = T("fifty", g); walkIn.hundred = T("hundred", g); walkIn.hs = T("hs", g); walkIn.avg = T("avg", g);

		g = game.walk_out_detail_show;
		walkout_scroll_detail walkOut = g.GetComponent<walkout_scroll_detail>();
		Add<Animator>(g);
		walkOut.flag = Add<Image>(Make("flag", g));
		walkOut.flaglist = flags;
		walkOut.control = new RuntimeAnimatorController { name = "walkout_exit" };
		walkOut.playername = T("playername", g); walkOut.total_run = T("total_run", g); walkOut.out_type = T("out_type", g);
		walkOut.ballfaced = T("ballfaced", g); walkOut.fow = T("fow", g); walkOut.strikerate = T("strikerate", g);

		g = game.fifty_hundred_show;
		fiftyandhundredscroll fifty = g.GetComponent<fiftyandhundredscroll>();
		// This panel gets only three texts, and no flag, Animator or controller.
		fifty.playername = T("playername", g); fifty.total_run = T("total_run", g); fifty.ballfaced = T("ballfaced", g);

		// The bowler scroll has no script, so its three texts exist only as named children and no
		// field keeps them.
		foreach (string s in new[] { "team", "bowler", "style" }) T(s, game.bowler_scroll_show);

		// umpireentryprefab is not in this list because MatchScene.Build has already added its
		// cutsceneControl.
		foreach (GameObject p in new[] { game.batsmanentryprefab, game.batsmanwalkoutprefab, game.fiftyprefab, game.hundredprefab, game.bowlerwarmup })
			Add<cutsceneControl>(p);
		Add<Animator>(game.overendprefab);
		// Resources.Load finds this prefab only because MatchScene.Build registers it with
		// Engine.AddResource before it calls Fill.
		Add<Renderer>(Make("fielder", (GameObject)Resources.Load("Prefabs/fielder_sa_wkCele")));
		Add<Renderer>(Make("batsman", game.partnershipPrefab));
		// GameObject.Find returns only an active object, so this depends on Canvas_SpecialEffect
		// being made active at the root.
		Add<Animator>(GameObject.Find("Canvas_SpecialEffect"));
		// MatchScene.Build makes popup_player_box inactive. It is switched on here before its
		// Animator and popup_player are added, and Fill does not switch it off again.
		game.popup_player_box.SetActive(true);
		Add<Animator>(game.popup_player_box);
		Add<popup_player>(game.popup_player_box);
	}
}
