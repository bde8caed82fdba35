/*
 * Checks the in-match cutscenes and the batsman walk-out and walk-in detail panels that
 * CreateGameObject drives. Match resets the engine, seeds team and player prefs and starts the
 * general ground. With MyInnings 1 it starts the user's innings; with any other value it starts
 * the auto-simulation. It returns the controller that each test inspects. Prefs are set before a
 * cutscene is triggered or Start_update is sent, since the panels read them when they fill their
 * text. Waits advance simulated time to the points where panels change or clones are destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CutsceneTests
{
	/// <summary>A career match in the "general" ground, the user's innings started (or, with MyInnings 2, the opponent's).</summary>
	internal static CreateGameObject Match(int myInnings = 1)
	{
		Engine.Reset();
		// The flag asserts below rely on India as own team and Australia as opponent.
		foreach (var (k, v) in new[] { ("myTeam", "India"), ("myOpp", "Australia"), ("playerCurrendStand_for_team", "country"), ("isCapton0", "n"), ("oppCountryDress", "nil"), ("player_Name", "Ann") })
			PlayerPrefs.SetString(k, v);
		PlayerPrefs.SetInt("MyInnings", myInnings);
		Host.Start("general");
		Host.Execute(myInnings == 1 ? "click GameController startmyGame" : "click tossnavigation activate_autosumilation_start");
		return GameObject.Find("GameController").GetComponent<CreateGameObject>();
	}

	/// <summary>
	/// Finds a direct child by name; a missing child leaves Find returning null, and GetComponent
	/// then throws.
	/// </summary>
	static string Text(GameObject panel, string name) => panel.transform.Find(name).GetComponent<Text>().text;

	[Fact]
	public void WalkOutHandsTheFieldOverShowsTheInningsThenTheDismissalAndSkipGivesTheCanvasBack()
	{
		CreateGameObject game = Match();
		PlayerPrefs.SetInt("playercurrentrun", 23);
		PlayerPrefs.SetInt("playercurrentballfaced", 17);
		// The wicket type is set before the walkout cutscene so the panel can show it later.
		Host.Execute("click GameController setWicketType bowled");
		Host.Execute("click GameController LoadCutScene walkout");
		Host.Execute("wait 0.3");
		var walkout = GameObject.Find("batsman_out(Clone)").GetComponent<walkoutForIngameChar>();
		// Ten fielders are handed to the walk-out; the one at index 1 is switched off and loses
		// its FielderControlScript while the cutscene runs.
		Assert.Equal(10, walkout.fielders.Length);
		Assert.False(walkout.fielders[1].activeSelf);
		Assert.Null(walkout.fielders[1].GetComponent<FielderControlScript>());
		Assert.Equal("Wicket Keeper", walkout.keeper.name);
		Assert.True(game.skip_btn.activeSelf);
		GameObject panel = game.walk_out_detail_show;
		// Strike rate is runs over balls times 100: 23 / 17 × 100 = 135.294…, shown as 135.29. The
		// dismissal text is still blank at 0.3 s.
		Assert.Equal(new[] { "23", "Ball Faced : 17", "Strike Rate : 135.29", "" }, new[] { Text(panel, "total_run"), Text(panel, "ballfaced"), Text(panel, "strikerate"), Text(panel, "out_type") });
		Host.Execute("wait 1");
		Assert.Equal("bowled", Text(panel, "out_type"));
		// By 1.3 s the dismissal is shown and the main canvas is disabled.
		Assert.False(game.canvas_Obj.GetComponent<Canvas>().enabled);
		// Skipping destroys the clone, hides the skip button and restores fielder 1 and the
		// canvas.
		Host.Execute("click skip_btn skipAnim");
		Host.Execute("wait 0.5");
		// Unity's bool conversion of a GameObject is false when none was found.
		Assert.False(GameObject.Find("batsman_out(Clone)"));
		Assert.False(game.skip_btn.activeSelf);
		Assert.True(walkout.fielders[1].activeSelf);
		Assert.True(game.canvas_Obj.GetComponent<Canvas>().enabled);
	}

	[Fact]
	public void CelebrationsOverEndWarmUpAndPartnershipPlayAsOftenAsTheirGuardsAllow()
	{
		CreateGameObject game = Match();
		Host.Execute("click GameController LoadCutScene 50");
		Host.Execute("wait 0.2");
		// The fifty celebration and its panel are gone within 6.2 s.
		Assert.True(GameObject.Find("batsman_50cele(Clone)") && game.fifty_hundred_show.activeSelf);
		Host.Execute("wait 6");
		Assert.False(GameObject.Find("batsman_50cele(Clone)"));
		Assert.False(game.fifty_hundred_show.activeSelf);
		Host.Execute("click GameController LoadCutScene overend");
		// overend is requested twice, but only one clone results.
		Host.Execute("click GameController LoadCutScene overend");
		Assert.Single(Engine.Objects.FindAll(g => g.name == "overend(Clone)"));
		Host.Execute("click GameController removeOverendCutScene");
		Host.Execute("click GameController LoadCutScene bowlerwarmup");
		Host.Execute("wait 0.2");
		Assert.True(GameObject.Find("bowlerwarmup(Clone)"));
		// The warm-up clone exists, yet the controller's bowlerwarmup field stays null.
		Assert.Null(game.bowlerwarmup);
		// The striker is moved away so the last assert shows the partnership scene putting it back
		// at x 10.5.
		Host.Execute("move striker 0 0 0");
		Host.Execute("click GameController LoadCutScene partnership");
		Host.Execute("wait 1.5");
		// The partnership image is showing at 1.5 s, and the clone is gone by 3.5 s.
		Assert.True(game.partnership_Show.GetComponent<Image>().enabled);
		Host.Execute("wait 2");
		Assert.False(GameObject.Find("Partnership(Clone)"));
		Assert.Equal(10.5f, GameObject.Find("striker").transform.position.x);
	}

	[Fact]
	public void ShowScrollDetailKeepsOnePanelOpenAndTheWalkInShowsCareerFiguresAndFlag()
	{
		CreateGameObject game = Match();
		PlayerPrefs.SetInt("runscount0", 157);
		PlayerPrefs.SetInt("innsCount0", 4);
		PlayerPrefs.SetInt("notout0", 1);
		PlayerPrefs.SetString("currentTurnament", "ipl");
		// Opening walk_in right after walk_out closes the walk-out panel.
		game.show_Scroll_detail("walk_out");
		game.show_Scroll_detail("walk_in");
		Host.Execute("wait 0.1");
		Assert.False(game.walk_out_detail_show.activeSelf);
		GameObject panel = game.walk_in_detail_show;
		// With 4 innings and 1 not-out the panel shows 3 innings, and the level field shows
		// currentTurnament.
		Assert.Equal(new[] { "3", "ipl" }, new[] { Text(panel, "inn"), Text(panel, "level") });
		Assert.Equal("India", panel.GetComponent<walkinscrolldetails>().flag.sprite.name);
	}

	[Theory]
	[InlineData(4, "157")]
	[InlineData(1, "52.33")]
	public void TheWalkInAverageDividesByDismissalsAndIsTheRunsWithoutOne(int notout, string avg)
	{
		// Average is runs over dismissals (innings minus not-outs): 157 / (4 − 1) = 52.33. With 4
		// not-outs in 4 innings the 157 runs are shown as they are.
		CreateGameObject game = Match();
		PlayerPrefs.SetInt("runscount0", 157);
		PlayerPrefs.SetInt("innsCount0", 4);
		PlayerPrefs.SetInt("notout0", notout);
		game.walk_in_detail_show.SetActive(true);
		Host.Execute("wait 0.1");
		Assert.Equal(avg, Text(game.walk_in_detail_show, "avg"));
	}

	[Fact]
	public void TheStrikeRateIsCutToTwoDecimalsAndBlankWithNoBallFaced()
	{
		GameObject panel = Match().walk_out_detail_show;
		panel.SetActive(true);
		// 2 / 3 × 100 = 66.666… is cut, not rounded, to 66.66; with zero balls faced the text is
		// empty.
		foreach (var (runs, balls, rate) in new[] { (2, 3, "Strike Rate : 66.66"), (4, 0, "") })
		{
			PlayerPrefs.SetInt("playercurrentrun", runs);
			PlayerPrefs.SetInt("playercurrentballfaced", balls);
			// Start_update re-reads the prefs, so each pass sees its own runs and balls.
			panel.SendMessage("Start_update");
			Assert.Equal(rate, Text(panel, "strikerate"));
		}
	}

	[Fact]
	public void ASampleMatchBlanksTheCareerAndTakesTheQuickMatchBatsman()
	{
		CreateGameObject game = Match();
		// samplematch makes walk-out use the last-wicket batsman's name and runs and walk-in use
		// the quick-match batsman, with dashes for average, age and high score.
		PlayerPrefs.SetString("currentresultsetprefab", "samplematch");
		PlayerPrefs.SetString("new_batsman_quick", "Raj");
		PlayerPrefs.SetString("lastWk_batsman_quick", "Lee");
		PlayerPrefs.SetInt("lastWk_batsman_run", 9);
		game.show_Scroll_detail("walk_out");
		Assert.Equal(new[] { "Lee", "9" }, new[] { Text(game.walk_out_detail_show, "playername"), Text(game.walk_out_detail_show, "total_run") });
		game.walk_in_detail_show.SetActive(true);
		Host.Execute("wait 0.1");
		Assert.Equal(new[] { "Raj", "-", "-", "-" }, new[] { Text(game.walk_in_detail_show, "playername"), Text(game.walk_in_detail_show, "avg"), Text(game.walk_in_detail_show, "age"), Text(game.walk_in_detail_show, "hs") });
	}

	[Fact]
	public void ThePanelsShowTheOwnTeamsFlagInTheOwnInningsAndTheOpponentsOtherwise()
	{
		GameObject panel = Match().walk_out_detail_show;
		panel.SetActive(true);
		panel.SendMessage("Start_update");
		Assert.Equal("India", panel.GetComponent<walkout_scroll_detail>().flag.sprite.name);
		// currentInnings 2 switches the flag to the opponent's; while it is unset, the own team's
		// flag shows.
		PlayerPrefs.SetInt("currentInnings", 2);
		panel.SendMessage("Start_update");
		Assert.Equal("Australia", panel.GetComponent<walkout_scroll_detail>().flag.sprite.name);
	}
}
