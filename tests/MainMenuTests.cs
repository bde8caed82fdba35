/*
 * Checks that starting MainMenu folds pending innings figures into career and season totals. It
 * also checks the menu buttons for a new career, audio switches, score submission and share links.
 * Several asserts search the text that Host.Execute returns rather than object state.
 */
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
	[Fact]
	public void OpeningTheMenuFoldsAPendingInningsIntoCareerAndSeason()
	{
		// With 120 runs from 80 balls, both figures go to runscount0 and ballfaced0. The score
		// counts as a hundred, becomes highestrun0 and is added to the season keys. Both pending
		// keys are then cleared to 0.
		Engine.Reset();
		PlayerPrefs.SetInt("tempScore0", 120);
		PlayerPrefs.SetInt("tempBalls0", 80);
		Host.Start("MainMenu");
		Assert.Equal(120, PlayerPrefs.GetInt("runscount0"));
		Assert.Equal(80, PlayerPrefs.GetInt("ballfaced0"));
		Assert.Equal(1, PlayerPrefs.GetInt("100s0"));
		Assert.Equal(120, PlayerPrefs.GetInt("highestrun0"));
		Assert.Equal(120, PlayerPrefs.GetInt("SeasonScore"));
		Assert.Equal(80, PlayerPrefs.GetInt("Seasonballfaced"));
		Assert.Equal(1, PlayerPrefs.GetInt("Seasonhundreds"));
		Assert.Equal(0, PlayerPrefs.GetInt("tempScore0"));
		Assert.Equal(0, PlayerPrefs.GetInt("tempBalls0"));
	}
}

public class MainMenuButtonTests
{
	static Sound_Play Sound() => GameObject.Find("Sound_Obj").GetComponent<Sound_Play>();

	[Fact]
	public void NewCareerWithASavedPlayerAsksFirst_ThenWipesAllAndHandsNewCareerToTheLoadingScreen()
	{
		Engine.Reset();
		PlayerPrefs.SetString("player_Name", "Ann ");
		Host.Start("MainMenu");
		GameDetails detail = GameObject.Find("GameDetail").GetComponent<GameDetails>();
		// A saved name makes the career button offer continue. The new-career button then raises
		// alort_delete before createnewcarrer runs.
		Host.Execute("down btn_mycareer");
		Assert.True(GameObject.Find("btn_countinue").activeSelf);
		Host.Execute("down btn_newcarrer");
		Assert.True(GameObject.Find("alort_delete").activeSelf);
		// createnewcarrer removes player_Name, stores NewCareer as nextScreen on the GameDetail
		// object and loads loadingscreen.
		Host.Execute("click MainMenu createnewcarrer");
		Assert.False(PlayerPrefs.HasKey("player_Name"));
		Assert.Equal("NewCareer", detail.nextScreen);
		Assert.Equal("loadingscreen", Engine.SceneName);
	}

	[Fact]
	public void MusicAndSoundOffHoldForWhatIsPlayedAfterwards_AndNewMusicPicksTheTrack()
	{
		Host.Load("MainMenu");
		Sound_Play s = Sound();
		Assert.True(s.musicSource.isPlaying);
		// With both switches off, neither New_Music_Onout nor ClickSounds may start a source. Once
		// switched back on, ClickSounds plays click and the music source holds newmusic.
		Host.Execute("click MainMenu music_onoff false");
		Host.Execute("click MainMenu sound_onoff false");
		Host.Execute("click MainMenu New_Music_Onout");
		Host.Execute("click MainMenu ClickSounds");
		Assert.False(s.musicSource.isPlaying || s.effectSource.isPlaying);
		Host.Execute("click MainMenu music_onoff true");
		Host.Execute("click MainMenu sound_onoff true");
		Host.Execute("click MainMenu ClickSounds");
		Assert.Equal("newmusic", s.musicSource.clip.name);
		Assert.Equal("click", s.effectSource.clip.name);
		Assert.True(s.musicSource.isPlaying && s.effectSource.isPlaying);
	}

	[Fact]
	public void SoundObjConnectsGooglePlay_WhichKeepsAndShowsWhatIsSubmitted()
	{
		Host.Load("MainMenu");
		Host.Execute("wait 0.5");
		Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
		// Sound_Obj keeps what is submitted, so FBScript.score becomes 1200, and the two show
		// calls return text listing the total and the achievement.
		Host.Execute("click Sound_Obj SubmitAchievement first_fifty");
		Host.Execute("click Sound_Obj SubmitLeaderboard_Total 1200");
		Assert.Equal(1200, GameObject.Find("Sound_Obj").GetComponent<FBScript>().score);
		string shown = Host.Execute("click MainMenu showLeaderBoard") + Host.Execute("click MainMenu showAchievements");
		Assert.Contains("LEADERBOARD_TOTAL_ID_PLACEHOLDER: 1200", shown);
		Assert.Contains("first_fifty", shown);
	}

	[Fact]
	public void ShareOpensTheFacebookLink_TweetEscapesTheMessage_RateOpensTheStorePage()
	{
		Host.Load("MainMenu");
		// The share link carries the store address URL-encoded. The tweet text is form-encoded, so
		// spaces become plus signs.
		Assert.Contains("OpenURL: https://www.facebook.com/sharer/sharer.php?u=https%3a%2f%2fplay.google.com%2f", Host.Execute("click MainMenu tweetShare"));
		Assert.Contains("?text=love+this+cricket+game!", Host.Execute("click Sound_Obj shareMsg"));
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details", Host.Execute("click Sound_Obj RateMe"));
	}
}

public class MainMenuFoldRules
{
	[Fact]
	public void ADuckWithBallsFacedIsFoldedInAndNoLongerPending()
	{
		Engine.Reset();
		// Six balls faced with no pending score set are still folded into ballfaced0, and
		// score_store_player0 becomes 1.
		PlayerPrefs.SetInt("tempBalls0", 6);
		Host.Start("MainMenu");
		Assert.Equal(0, PlayerPrefs.GetInt("tempBalls0"));
		Assert.Equal(6, PlayerPrefs.GetInt("ballfaced0"));
		Assert.Equal(1, PlayerPrefs.GetInt("score_store_player0"));
	}

	[Fact]
	public void MilestonesAreExclusive_SeasonCountsNoThirties()
	{
		Engine.Reset();
		// Each score counts in exactly one band: 120 only as a hundred, 65 only as a fifty, 35
		// only as a thirty. The season keeps hundreds and fifties only, here one of each.
		PlayerPrefs.SetInt("tempScore0", 120);
		PlayerPrefs.SetInt("tempScore1", 65);
		PlayerPrefs.SetInt("tempScore2", 35);
		Host.Start("MainMenu");
		Assert.Equal(new[] { 1, 0, 0 }, new[] { PlayerPrefs.GetInt("100s0"), PlayerPrefs.GetInt("50s0"), PlayerPrefs.GetInt("30s0") });
		Assert.Equal(new[] { 0, 1, 0 }, new[] { PlayerPrefs.GetInt("100s1"), PlayerPrefs.GetInt("50s1"), PlayerPrefs.GetInt("30s1") });
		Assert.Equal(new[] { 0, 0, 1 }, new[] { PlayerPrefs.GetInt("100s2"), PlayerPrefs.GetInt("50s2"), PlayerPrefs.GetInt("30s2") });
		Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("Seasonhundreds"), PlayerPrefs.GetInt("Seasonfifty") });
	}

	[Fact]
	public void ANotOutIsReversedOnce()
	{
		Engine.Reset();
		// notout0 starts at 3 with the last innings marked not out. The first start, with 20
		// pending, takes it to 2 and marks it y. The second start, with 15 pending, sees y and
		// leaves 2.
		PlayerPrefs.SetInt("notout0", 3);
		PlayerPrefs.SetString("playerOutState0", "n");
		PlayerPrefs.SetInt("tempScore0", 20);
		Host.Start("MainMenu");
		PlayerPrefs.SetInt("tempScore0", 15);
		Host.Start("MainMenu");
		Assert.Equal(2, PlayerPrefs.GetInt("notout0"));
		Assert.Equal("y", PlayerPrefs.GetString("playerOutState0"));
	}
}
