using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
	[Fact]
	public void OpeningTheMenuFoldsAPendingInningsIntoCareerAndSeason()
	{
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
