/*
 * Exercises the opponent-innings controller on the autosimulator object in a second-innings match.
 * It covers cutscenes and their effect on the canvas, scroll panels, ads, the stump copy and
 * stadium turns. Steps go through Host.Execute or straight to creategameobject_opp. Asserts rely
 * on Unity's bool conversion being false for destroyed objects to confirm that cutscene objects
 * are gone after their waits.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OpponentInningsTests
{
	static creategameobject_opp Opp() => GameObject.Find("autosimulator").GetComponent<creategameobject_opp>();

	[Fact]
	public void TheAutosimulatorRunsTheOpponentsInningsCutscenesPanelsAndAds()
	{
		CreateGameObject game = CutsceneTests.Match(2);
		// The celebration model is dressed from myCountryDress, so its first renderer's material
		// is named India.
		PlayerPrefs.SetString("myCountryDress", "India");
		Assert.Equal("autosimulator", PlayerPrefs.GetString("currentControl"));
		Host.Execute("click autosimulator cutsceneRuneState true");
		Assert.False(game.canvas_Obj.GetComponent<Canvas>().enabled);
		Host.Execute("click autosimulator cutsceneRuneState false");
		Host.Execute("click autosimulator LoadCutScene walkout");
		GameObject cele = GameObject.Find("fielder_sa_wkCele(Clone)");
		Assert.Equal("India", cele.GetComponentsInChildren<Renderer>()[0].material.name);
		Host.Execute("wait 3.6");
		Assert.False(cele);
		Host.Execute("click autosimulator LoadCutScene partnership");
		Host.Execute("wait 3.2");
		Assert.False(GameObject.Find("Partnership(Clone)"));
		Assert.True(GameObject.Find("Gamestart_opp"));
		Opp().show_Scroll_detail("walk_out");
		Assert.Equal("Australia", game.walk_out_detail_show.GetComponent<walkout_scroll_detail>().flag.sprite.name);
		Opp().show_Scroll_detail("bowl_detail");
		Assert.False(game.walk_out_detail_show.activeSelf);
		Assert.Equal("India", game.bowler_scroll_show.transform.Find("team").GetComponent<Text>().text);
		Host.Execute("click autosimulator enableSideChangeBtn false");
		Assert.False(Host.Lookup("sideChange").activeSelf);
		// At ball 6, no ad shows while isAdsShow is unset. Setting that unprefixed key to y makes
		// the same call show one.
		Host.Execute("click autosimulator currentBall 6");
		Assert.DoesNotContain("ad shows", Host.Execute("click autosimulator ShowRunAds"));
		PlayerPrefs.SetString("isAdsShow", "y");
		Assert.Contains("ad shows", Host.Execute("click autosimulator ShowRunAds"));
		Host.Execute("click autosimulator GenerateUmbire");
		Host.Execute("click GameController GenerateBatsman");
		Host.Execute("click autosimulator removeAllChar");
		Assert.False(GameObject.Find("Main Umpire") || GameObject.Find("striker"));
	}

	[Fact]
	public void ItLeavesTheCanvasAloneWhileThePlayerBats()
	{
		CreateGameObject game = CutsceneTests.Match(2);
		// With currentInnings 2 the player bats, so starting a cutscene leaves the canvas enabled.
		PlayerPrefs.SetInt("currentInnings", 2);
		game.canvas_active_state(true);
		Host.Execute("click autosimulator cutsceneRuneState true");
		Host.Execute("wait 0.2");
		Assert.True(game.canvas_Obj.GetComponent<Canvas>().enabled);
	}

	[Fact]
	public void TheStumpCopyIsParkedAwaySwappedInAndDroppedWithTheRealStumpsBack()
	{
		CutsceneTests.Match(2);
		// After two resets and a store, exactly one real stump must remain. The copy waits at
		// (1000, 1000, 1000) until show_dup_stump swaps the two positions. destroy_stump, after
		// 0.1 s, returns the real stump to the origin and removes the copy.
		Host.Execute("click autosimulator ResetStumbs");
		Host.Execute("click autosimulator ResetStumbs");
		Host.Execute("click autosimulator storeCurrentStump");
		GameObject real = Assert.Single(Engine.Objects.FindAll(g => g.name == "stump(Clone)"));
		GameObject copy = Engine.Objects.Find(g => g.name == "stump(Clone)(Clone)");
		Assert.Equal(new Vector3(1000, 1000, 1000), copy.transform.position);
		Opp().show_dup_stump();
		Assert.Equal(Vector3.zero, copy.transform.position);
		Assert.Equal(new Vector3(1000, 1000, 1000), real.transform.position);
		Opp().destroy_stump();
		Host.Execute("wait 0.1");
		Assert.Equal(Vector3.zero, real.transform.position);
		Assert.False(copy);
	}

	[Fact]
	public void AnOverEndTurnsTheStadiumHalfWayAndTheNextCutsceneTurnsItBack()
	{
		CutsceneTests.Match(2);
		Transform stadium = GameObject.Find("Stadium").transform;
		float Y() => Mathf.Round(stadium.eulerAngles.y) % 360;
		creategameobject_opp opp = Opp();
		// The expected yaw runs 0 after a cutscene and 180 after the over-end check. It goes back
		// to 0 after the next cutscene and stays 0 after a second check. The cutscene after that
		// turns it to 180.
		opp.stadiumRotateOnCutScene();
		Assert.Equal(0f, Y());
		opp.StadiumRotationChk();
		Assert.Equal(180f, Y());
		opp.stadiumRotateOnCutScene();
		Assert.Equal(0f, Y());
		opp.StadiumRotationChk();
		Assert.Equal(0f, Y());
		opp.stadiumRotateOnCutScene();
		Assert.Equal(180f, Y());
	}

	[Fact]
	public void TheFirstMatchTutorialReadsTheProfilesSetting()
	{
		Engine.Reset();
		PlayerPrefs.SetString("Profile_id", "p1");
		// The first-match flag is read under the profile prefix, so p1isfirstmatch applies to
		// profile p1.
		PlayerPrefs.SetString("p1isfirstmatch", "y");
		Host.Start("general");
		Opp().show_Scroll_detail("walk_in");
		Assert.StartsWith(" get ready", Host.Lookup("popup_player_info").GetComponent<Text>().text);
	}
}
