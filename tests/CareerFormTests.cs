/*
 * Drives the new-career form and the loading screen through scripted Host commands, then checks
 * the saved PlayerPrefs, the scene that follows and the quality level. Run executes its lines in
 * order. LoadingScreen resets the engine, seeds the prefs, hands GameDetail a target and only then
 * starts the loading scene. Scene names are checked just before and just after a wait, which fixes
 * the moment each load fires.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CareerFormTests
{
	static void Run(params string[] commands)
	{
		foreach (string c in commands) Host.Execute(c);
	}

	/// <summary>The loading screen started with GameDetail handing it target; prefs are key, value pairs.</summary>
	static void LoadingScreen(string target, params string[] prefs)
	{
		Engine.Reset();
		// Prefs are read as consecutive key/value pairs, so the array must have an even length:
		// ("a","1","b","2") sets a to 1, then b to 2.
		for (int i = 0; i < prefs.Length; i += 2) PlayerPrefs.SetString(prefs[i], prefs[i + 1]);
		MainMenuScene.Kept();
		GameObject.Find("GameDetail").SendMessage("nextActiveScreen", target);
		Host.Start("loadingscreen");
	}

	[Fact]
	public void SubmittingTheFormWipesOldDataSavesTheProfileAndLoadsMyCareer()
	{
		Engine.Reset();
		// A stale career stat is planted so the assert after submit can show the form wipes it.
		PlayerPrefs.SetInt("runscount0", 50);
		Host.Start("NewCareer");
		Run("type fname Ravi", "type lname Kumar", "type bowlingstyle Spin", "type bowlinghand Left",
			"click NewCareer nameCheck", "click NewCareer nextcheck", "click NewCareer nameCheck");
		Assert.False(PlayerPrefs.HasKey("runscount0"));
		// The first name is saved with a trailing space, but the last name and tutname are not;
		// batting style and country get fixed values, and the bowling choices are lower-cased.
		Assert.Equal("Ravi ", PlayerPrefs.GetString("player_Name"));
		Assert.Equal("Kumar", PlayerPrefs.GetString("player_last_Name"));
		Assert.Equal("Ravi", PlayerPrefs.GetString("tutname"));
		Assert.Equal("Right", PlayerPrefs.GetString("player_batting_style"));
		Assert.Equal("India", PlayerPrefs.GetString("player_Country"));
		Assert.Equal("spin", PlayerPrefs.GetString("myBowlingStyle"));
		Assert.Equal("left", PlayerPrefs.GetString("myBowlingHand"));
		Assert.Equal("loadingscreen", Engine.SceneName);
		// The loading screen moves on to MyCareer within 7.1 s.
		Run("wait 7.1");
		Assert.Equal("MyCareer", Engine.SceneName);
	}

	[Fact]
	public void PlaygameLoadsTheStadiumAfter22SecondsAndWaitsPausedBehindHowToPlay()
	{
		LoadingScreen("playgame", "QuickplayStadium", "perth", "myTeam", "India", "myOpp", "Australia", "playerCurrendStand_for_team", "country");
		Assert.NotEqual("", GameObject.Find("desc").GetComponent<Text>().text);
		Assert.NotNull(GameObject.Find("sachinImg").GetComponent<Image>().sprite);
		// The stadium loads between 21.5 s and 22.2 s: the scene is still the loading screen at
		// the first check and is the stadium 0.7 s later.
		Run("wait 21.5");
		Assert.Equal("loadingscreen", Engine.SceneName);
		Run("wait 0.7");
		Assert.Equal("perth", Engine.SceneName);
		Assert.True(Host.Lookup("HowtoPlay").activeSelf);
		Assert.False(Host.Lookup("LoadingPanel").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// Music is set first, so the empty-string assert shows removeloadscreen clears it.
		GameObject.Find("Sound_Obj").GetComponent<Sound_Play>().changeMusic("game");
		Run("click loadscreen removeloadscreen");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Host.Lookup("loading_root"));
		Assert.Equal("", GameObject.Find("Sound_Obj").GetComponent<Sound_Play>().music);
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData("", "Enter Your First Name ")]
	[InlineData("Ravi", "Enter Your Last Name ")]
	public void AMissingNameIsReportedFirstNameFirstAndHidesSubmit(string first, string message)
	{
		// An empty first name reports the first-name message even though the last name is empty
		// too; once a first name is typed, the last-name message shows. Both messages end in a
		// space.
		Host.Load("NewCareer");
		Run("type fname " + first, "click NewCareer nameCheck");
		Assert.Equal(message, GameObject.Find("missName").GetComponent<Text>().text);
		Assert.False(Host.Lookup("submit").activeSelf);
		Assert.False(Host.Lookup("submitbox").activeSelf);
	}

	[Theory]
	[InlineData("gotoMainmenu")]
	[InlineData("backtomainmenu")]
	public void LeavingTheFormGoesToTheMainMenuAfterSevenSeconds(string button)
	{
		Host.Load("NewCareer");
		// Either leave button reaches MainMenu between 6.8 s and 7.1 s.
		Run("click NewCareer " + button, "wait 6.8");
		Assert.Equal("loadingscreen", Engine.SceneName);
		Run("wait 0.3");
		Assert.Equal("MainMenu", Engine.SceneName);
		Assert.Null(Host.Lookup("loading_root"));
	}

	[Fact]
	public void AnEmptyTargetOpensTheProfileScreen()
	{
		// No target was handed over, so the empty target falls back to profileScreen.
		Host.Load("loadingscreen");
		Run("wait 7.1");
		Assert.Equal("profileScreen", Engine.SceneName);
	}

	[Theory]
	[InlineData("general", "isStatematch", "y", "player_Country", "Kenya", "myTeam", "India")]
	[InlineData("divStadium", "currentresultsetprefab", "samplematch", "myTeam", "India")]
	[InlineData("chennai", "currentresultsetprefab", "winner", "currentTurnament", "ipl", "winner_ipl_stadium", "chennai")]
	[InlineData("lordsground", "currentresultsetprefab", "final2", "runner__stadium", "lordsground")]
	[InlineData("perth", "currentresultsetprefab", "samplematch", "QuickplayStadium", "perth")]
	public void TheMatchStadiumFollowsTheTournamentRules(string stadium, params string[] prefs)
	{
		// Rows give prefs as pairs. A state match gives general, samplematch gives divStadium, and
		// the winner and runner stadium prefs name their grounds. samplematch with a quickplay
		// stadium gives perth, not divStadium.
		LoadingScreen("nightgame", prefs);
		Assert.Equal(stadium, PlayerPrefs.GetString("typeofground"));
		Assert.Equal(stadium, PlayerPrefs.GetString("current_scene_name"));
	}

	[Theory]
	[InlineData(600, "MainMenu", 0)]
	[InlineData(1000, "MainMenu", 1)]
	[InlineData(2048, "MainMenu", 2)]
	[InlineData(600, "NewCareer", 2)]
	public void TheQualityLevelFollowsMemoryExceptForANewCareer(int memory, string target, int level)
	{
		// The memory figure is global, so finally restores 2048 even when an assert fails.
		Engine.SystemMemorySize = memory;
		try
		{
			// Memory 600 gives level 0, 1000 gives 1 and 2048 gives 2, but a NewCareer target
			// gives 2 even at 600.
			LoadingScreen(target);
			Assert.Equal(level, QualitySettings.GetQualityLevel());
		}
		finally { Engine.SystemMemorySize = 2048; }
	}
}
