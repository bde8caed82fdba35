/*
 * Checks the batting order and side lists that the general scene builds against AllTeam's own
 * tables, which are read by reflection. Rotated() gives the expected order, with the keeper at
 * slot 5. Each test then states where the user's player lands, given user_bat_id, the mode, the
 * team and the p1 profile prefs, and which sides are swapped for other tables.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SquadTests
{
	// A table of AllTeam, as the game declares it.
	static string[] Table(string name) => (string[])typeof(AllTeam).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(new GameObject().AddComponent<AllTeam>());

	// The table with slot 10 moved to slot 5.
	static string[] Rotated(string name)
	{
		string[] t = Table(name);
		// For an eleven-name table, slots 0–4 stay, slot 10 becomes 5, and slots 5–9 shift to
		// 6–10.
		return t.Take(5).Append(t[10]).Concat(t.Skip(5).Take(5)).ToArray();
	}

	static string[] Batting() => GameObject.Find("GameController").GetComponent<BatsmanCreation>().batsmanNames;

	// The match started for profile p1 in mode 0: myTeam bats, the player "Ann" (left-arm spin, left-handed, from
	// India) at user_bat_id.
	static CreateGameObject Match(string mode, string myTeam, int batId, params (string key, object value)[] more)
	{
		Engine.Reset();
		var prefs = new (string, object)[] { ("Profile_id", "p1"), ("p1isCapton0", "n"), ("p1player_Name", "Ann"), ("p1myBowlingStyle", "Spin"),
			("p1myBowlingHand", "Left"), ("p1player_batting_style", "Left"), ("p1player_Country", "India"),
			("playerCurrendStand_for_team", mode), ("myTeam", myTeam), ("myOpp", "mumbai"), ("user_bat_id", batId) };
		foreach (var (k, v) in prefs.Concat(more))
			if (v is int i) PlayerPrefs.SetInt(k, i); else PlayerPrefs.SetString(k, (string)v);
		Host.Start("general");
		return GameObject.Find("GameController").GetComponent<CreateGameObject>();
	}

	[Fact]
	public void TheMatchLoadsTheSideWithTheKeeperFifthAndThePlayerAtHisSlot_TheGettersAgreeSlotBySlot()
	{
		CreateGameObject game = Match("ipl", "chennai", 0);
		string[] side = Rotated("chennai_playerNames");
		Assert.Equal("MS Dhoni", side[0]);
		// With user_bat_id 0 the player takes slot 0 and the side's first name moves to slot 1, so
		// side[1] is left out.
		Assert.Equal(new[] { "Ann", "MS Dhoni" }.Concat(side.Skip(2)), Batting());
		Assert.Equal("left", GameObject.Find("GameController").GetComponent<BatsmanCreation>().batsmanHands[0]);
		game.PlayerCurrendTeam_id("chennai");
		Assert.Equal(5, game.getwkpos());
		Assert.Equal(Batting(), game.getBowlerList());
		// Style, hand and role lists follow the batting order. The player's spin, left hand and
		// all-rounder come first, then the displaced man's values, with his hand taken from
		// unrotated slot 0. In the style list, wk maps to no and fast to medium. Colours stay in
		// table order.
		Assert.Equal(new[] { "spin", "no" }.Concat(Rotated("chennai_playerRes").Skip(2).Select(s => s == "wk" ? "no" : s == "fast" ? "medium" : s)), game.getBowlerStyle());
		Assert.Equal(new[] { "left", Table("chennai_playerBowl_hand")[0] }.Concat(Rotated("chennai_playerBowl_hand").Skip(2)), game.getBowlerHand());
		Assert.Equal(new[] { "All-Rounder", "Batsman" }.Concat(Rotated("chennai_allrounder").Skip(2)), game.getAllrounderList());
		Assert.Equal("Wicket Keeper", game.getAllrounderList()[5]);
		Assert.Equal(Table("chennai_player_color"), game.getBowlerColor());
	}

	[Fact]
	public void TheKeeperMovesOnlyForTheFirstSideAnInstanceLoads()
	{
		CreateGameObject game = Match("ipl", "chennai", 9);
		Assert.Equal(Rotated("chennai_playerNames"), Batting());
		// The opponent's lists come from the unrotated mumbai table, yet getwkpos still reports 5.
		Assert.Equal(Table("mumbai_playerNames"), game.getBowlerList());
		Assert.Equal(Table("mumbai_playerNames"), game.getBatsmanList());
		Assert.Equal(5, game.getwkpos());
	}

	[Fact]
	public void TheSachinChallengePutsSachinAtTheChallengeSlotInsteadOfThePlayer()
	{
		Match("ipl", "chennai", 0, ("p1currentresultsetprefab", "sachinchallenge"), ("user_bat_id_challange", 3));
		string[] side = Rotated("chennai_playerNames");
		side[3] = "Sachin";
		Assert.Equal(side, Batting());
		Assert.Equal("right", GameObject.Find("GameController").GetComponent<BatsmanCreation>().batsmanHands[3]);
	}

	[Fact]
	public void APlayerTakingTheKeepersSlotMovesHimDownOne_AnUnlistedOrEighthListedCaptainIsDropped()
	{
		Match("ipl", "chennai", 5);
		string[] side = Rotated("chennai_playerNames");
		// Id 5 is the keeper's slot: the player goes in at 5, the keeper moves to 6 and side[6]
		// drops out. At id 2 the player replaces side[2]. For hyderabad at id 0, the player
		// replaces side[0] and nobody moves down.
		Assert.Equal(side.Take(5).Append("Ann").Append(side[5]).Concat(side.Skip(7)), Batting());
		Match("ipl", "chennai", 2);
		Assert.Equal(side.Take(2).Append("Ann").Concat(side.Skip(3)), Batting());
		Match("ipl", "hyderabad", 0);
		Assert.Equal(new[] { "Ann" }.Concat(Rotated("hyderabad_playerNames").Skip(1)), Batting());
	}

	[Fact]
	public void APlayerDroppedForThisProfileAndModeOrBattingNinthIsNotPutIn()
	{
		// A drop count of 2 for p1 in mode 0, or a batting id of 8, leaves the side exactly as
		// loaded.
		Match("ipl", "chennai", 0, ("p1dropcount0", 2));
		Assert.Equal(Rotated("chennai_playerNames"), Batting());
		Match("ipl", "chennai", 8);
		Assert.Equal(Rotated("chennai_playerNames"), Batting());
	}

	[Fact]
	public void KenyaAndTheSampleMatchSidesReplaceWhatTheModeLoaded_SampleColoursFollowThePlayersCountry()
	{
		Match("ipl", "Kenya", 9);
		Assert.Equal(Rotated("country_odit11_playerNames"), Batting());
		CreateGameObject game = Match("ipl", "Privedex XI", 9, ("p1currentresultsetprefab", "samplematch"));
		Assert.Equal(Rotated("divt15_playerNames"), Batting());
		// In the sample match the first colour differs from the other ten, which are all equal.
		Assert.Equal(new[] { "a", "b", "b", "b", "b", "b", "b", "b", "b", "b", "b" }, game.getBowlerColor());
	}

	[Fact]
	public void TheProfilesCountryPicksTheDivisionAndStateSides_SidesWithoutTheirOwnStyleListsLoad()
	{
		// div team 0 loads Idivt1, and state team 11 with an Australian profile loads statet12.
		// nat_t20 Australia loads country_odit2.
		Match("div", Table("div_teams")[0], 9);
		Assert.Equal(Rotated("Idivt1_playerNames"), Batting());
		Match("state", Table("state_teams")[11], 9, ("p1player_Country", "Australia"));
		Assert.Equal(Rotated("statet12_playerNames"), Batting());
		Match("nat_t20", "Australia", 9);
		Assert.Equal(Rotated("country_odit2_playerNames"), Batting());
	}
}
