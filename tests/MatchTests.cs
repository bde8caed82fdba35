/*
 * Starts a career match in the perth scene and follows it from the stored result and delayed ad
 * through the toss, cutscenes and hand-over to play. Along the way it checks energy, fitness, cash
 * and canvas state. Career() writes every profile value under the prefix p, so keys such as
 * pmatch_energy belong to that profile. The practice, ads-off and second-innings cases each change
 * one argument of Career().
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTests
{
	// A career fixture under profile "p": India against Australia (in a country dress), match 1 of mode 1.
	static CreateGameObject Career(int innings = 1, string set = "match1", string ads = "y")
	{
		Engine.Reset();
		PlayerPrefs.SetString("Profile_id", "p");
		PlayerPrefs.SetString("myTeam", "India");
		PlayerPrefs.SetString("myOpp", "Australia");
		PlayerPrefs.SetString("oppCountryDress", "aus");
		PlayerPrefs.SetString("playerCurrendStand_for_team", "country");
		PlayerPrefs.SetInt("MyInnings", innings);
		PlayerPrefs.SetInt("user_bat_id", 3);
		PlayerPrefs.SetInt("mid", 1);
		PlayerPrefs.SetString("pisCapton1", "n");
		PlayerPrefs.SetString("pcurrentresultsetprefab", set);
		PlayerPrefs.SetString("pisAdsShow", ads);
		// Energy 1, fitness 120, cash 100 and contract 50 are chosen so that the spending order
		// and the fitness cap give distinct numbers.
		PlayerPrefs.SetInt("pmatch_energy", 1);
		PlayerPrefs.SetFloat("pfitnessValue", 120f);
		PlayerPrefs.SetInt("pCashInHand", 100);
		PlayerPrefs.SetInt("pmycontract_amd", 50);
		Host.Start("perth");
		return GameObject.Find("GameController").GetComponent<CreateGameObject>();
	}

	static bool CanvasOn => GameObject.Find("Canvas").GetComponent<Canvas>().enabled;

	[Fact]
	public void CareerMatchCountsFliesOverTossesPlaysUmpireEntryAndHuddle_ThenTheUserBatsAgainstTheOpponentsField()
	{
		Career();
		// The result under the result-set key match1 is already written at scene start, before
		// anything is played.
		Assert.Equal("Australia", PlayerPrefs.GetString("match1"));
		Assert.StartsWith("Australia win by", PlayerPrefs.GetString("match1_res"));
		Assert.Equal(1, PlayerPrefs.GetInt("pmatchCount1"));
		Assert.False(CanvasOn);
		// The canvas stays hidden until the 5.1 second wait, which shows the ad, then the canvas
		// and the toss panel.
		Assert.Contains("ad shows", Host.Execute("wait 5.1"));
		Assert.True(CanvasOn);
		Assert.True(GameObject.Find("toss").activeSelf);
		Host.Execute("click GameController StartLoadGame");
		Assert.NotNull(GameObject.Find("stump(Clone)"));
		Assert.NotNull(GameObject.Find("umpireentry(Clone)"));
		Host.Execute("wait 6.5");
		Assert.NotNull(GameObject.Find("huddle(Clone)"));
		// Once play begins, the single energy point is spent and the contract is paid: 100 + 50 =
		// 150.
		Host.Execute("wait 5");
		Assert.Equal(0, PlayerPrefs.GetInt("pmatch_energy"));
		Assert.Equal(150, PlayerPrefs.GetInt("pCashInHand"));
		FielderCreation field = GameObject.Find("GameController").GetComponent<FielderCreation>();
		Assert.Equal("Wicket Keeper", field.fielderRoles[10]);
		foreach (string name in new[] { "Main Umpire", "Second Umpire", "Wicket Keeper", "Bowl", "cover", "striker", "nonstriker" })
			Assert.NotNull(GameObject.Find(name));
		Assert.NotNull(GameObject.Find("cover").GetComponent<FielderControlScript>());
		Assert.Equal("GameController", PlayerPrefs.GetString("currentControl"));
		Host.Execute("click GameController enable_teamlist");
		Assert.Contains(field.fielderNames[0], GameObject.Find("bowling team").GetComponent<Text>().text);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EnergyIsSpentBeforeFitness_AndFitnessIsCappedAt100BeforeLosing30()
	{
		Career();
		// The first start spends energy from 1 to 0 and leaves fitness at 120. The second start
		// has no energy, so it caps fitness to 100 and takes 30, leaving 70. Both starts pay the
		// contract: 100 + 50 + 50 = 200.
		Host.Execute("click GameController startmyGame");
		Assert.Equal(0, PlayerPrefs.GetInt("pmatch_energy"));
		Assert.Equal(120f, PlayerPrefs.GetFloat("pfitnessValue"));
		Host.Execute("click GameController startmyGame");
		Assert.Equal(70f, PlayerPrefs.GetFloat("pfitnessValue"));
		Assert.Equal(200, PlayerPrefs.GetInt("pCashInHand"));
	}

	[Fact]
	public void APracticeMatchIsNotCountedOrCharged_AndShowsTheTutorialSelectorInsteadOfTheAdAndCanvas()
	{
		Career(set: "Practice");
		Assert.Equal(0, PlayerPrefs.GetInt("pmatchPlayesInSession"));
		Assert.False(PlayerPrefs.HasKey("Practice_res"));
		Assert.DoesNotContain("ad shows", Host.Execute("wait 5.1"));
		Assert.True(GameObject.Find("select_tut_obj").activeSelf);
		Assert.False(CanvasOn);
		Host.Execute("click GameController startmyGame");
		Assert.Equal(1, PlayerPrefs.GetInt("pmatch_energy"));
		Assert.Equal(100, PlayerPrefs.GetInt("pCashInHand"));
	}

	[Fact]
	public void NoAdWhileAdsAreOff()
	{
		Career(ads: "n");
		Assert.DoesNotContain("ad shows", Host.Execute("wait 5.1"));
		Assert.True(CanvasOn);
	}

	[Fact]
	public void BattingSecond_TheTossSideHandsTheFirstInningsToTheAutosimulator()
	{
		Career(innings: 2);
		Host.Execute("wait 5.1");
		Host.Execute("click GameController StartLoadGame");
		Host.Execute("wait 12");
		// When batting second, control passes to the autosimulator for innings 1, and no striker
		// is spawned for the user.
		Assert.Equal("autosimulator", PlayerPrefs.GetString("currentControl"));
		Assert.Equal(1, PlayerPrefs.GetInt("currentInnings"));
		Assert.Null(GameObject.Find("striker"));
	}

	[Fact]
	public void CanvasState_ACutsceneHidesItWithGamestartAndStick_AnOverEndForcesItOn_TheEntryForcesItOff()
	{
		CreateGameObject game = Career();
		// The expected canvas state follows what is in the scene. During a cutscene, true hides it
		// along with Gamestart and Stick. With an over-end object, false shows it. With a batsman
		// entry, true hides it.
		game.cutsceneRuneState(true);
		game.canvas_active_state(true);
		Assert.False(CanvasOn);
		Assert.Null(GameObject.Find("Gamestart"));
		Assert.Null(GameObject.Find("Stick"));
		Object.Instantiate(game.overendprefab);
		game.canvas_active_state(false);
		Assert.True(CanvasOn);
		Object.Instantiate(game.batsmanentryprefab);
		game.canvas_active_state(true);
		Assert.False(CanvasOn);
	}

	[Fact]
	public void ComingBackToTheAppOrPausingFreezesTimeAndSound_ResumeGivesThemBack_AndTheCanvasOnlyAfterAManualPause()
	{
		CreateGameObject game = Career();
		AudioListener ears = GameObject.Find("Sound_Obj").GetComponent<AudioListener>();
		// An app pause sets timeScale to 0, shows passedWindows and disables the listener.
		// Resuming restores both but leaves the canvas off, while resuming after a manual pause
		// turns the canvas on.
		Engine.Pause(false);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(GameObject.Find("passedWindows").activeSelf);
		Assert.False(ears.enabled);
		game.resumegame();
		Assert.True(Time.timeScale == 1f && ears.enabled);
		Assert.False(CanvasOn);
		game.applicationpausebyuser();
		Assert.Equal(0f, Time.timeScale);
		game.resumegame();
		Assert.True(CanvasOn);
	}
}
