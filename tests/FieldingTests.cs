/*
 * Exercises the shot-placement marker called Position, the batting animation it chooses, and the
 * fielders' zone triggers, chase, collect, throw and catch in a career match. Match resets prefs,
 * starts the perth scene with a chosen ground pref and runs three clicks that activate play, load
 * players and place the striker. Some tests call it twice to start afresh. Commands such as enter,
 * exit, move, push, anim and wait go through Host.Execute. Results are read back with Of, which
 * uses Host.Lookup, and with At, which uses GameObject.Find.
 */
using UnityEngine;
using Xunit;

public class FieldingTests
{
	// A career match at a ground (perth is in the bowler's list) with the fielders, batsmen and umpires out.
	static void Match(string ground = "perth")
	{
		Engine.Reset();
		// Profile, tournament and ground prefs here carry a p prefix, and bowling mode starts off.
		foreach (var kv in new[] { ("Profile_id", "p"), ("myTeam", "India"), ("myOpp", "Australia"), ("playerCurrendStand_for_team", "country"),
			("pcurrentTurnament", "ipl"), ("ptypeofground", ground), ("IsBowlingmode", "no") })
			PlayerPrefs.SetString(kv.Item1, kv.Item2);
		PlayerPrefs.SetInt("MyInnings", 1);
		Host.Start("perth");
		Run("click GameController Activate_for_game_play", "click GameController CountinuePlayerLoad", "click Position setbatsmantopichpos striker");
	}

	static void Run(params string[] lines)
	{
		foreach (string l in lines) Host.Execute(l);
	}

	/// <summary>
	/// Host.Lookup also reaches inactive objects, which GameObject.Find in At does not return.
	/// </summary>
	static T Of<T>(string name) => Host.Lookup(name).GetComponent<T>();
	static Vector3 At(string name) => GameObject.Find(name).transform.position;

	[Fact]
	public void RandomSpotReachesStrikerAndStick_BowlingModeDragsTheMarkerAndItsSpotBecomesTheShot()
	{
		Match();
		// With unlockShort set and a right-hander, randomPos puts the marker at x 7.55, z 0.22 and
		// copies that spot to the striker's pichpos and movePoint. The stick's bowlDirection is
		// one of the listed shot words.
		Run("pref unlockShort hcptr", "click Position SetBatsmenType right", "click Position Resetall", "click Position randomPos");
		Assert.Equal(7.55f, At("Position").x, 3);
		Assert.Equal(0.22f, At("Position").z, 3);
		Assert.Equal(7.55f, Of<Batinganimation>("striker").pichpos, 3);
		Assert.Equal(0.22f, Of<MovementControl>("striker").movePoint, 3);
		Assert.Equal("right", Of<RunController>("Stick").batsmanType);
		Assert.Contains(Of<RunController>("Stick").bowlDirection, "cover cut ondrive flick pull hook stright square");
		// For a left-hander the spot is mirrored to z −0.22. GetBatsmenType passes the hand, x and
		// z to the ball as batsmanType, bounceVal and swingVal.
		Run("click Position SetBatsmenType left", "click Position randomPos", "click Position GetBatsmenType Spheres(Clone)");
		Assert.Equal(-0.22f, At("Position").z, 3);
		ballcontroller ball = Of<ballcontroller>("Spheres(Clone)");
		Assert.Equal(("left", 7.55f, -0.22f), (ball.batsmanType, ball.bounceVal, ball.swingVal));

		// In bowling mode, Resetall parks the marker at x 5 and hides it.
		Run("pref IsBowlingmode yes", "click Position Resetall");
		Assert.Equal(5f, At("Position").x, 3);
		Assert.False(Of<Renderer>("Position").enabled);
		// A drag moves the marker only after SecondTap, and it makes the marker visible again.
		Run("click Position SecondTap", "mouse 640 300", "drag Position");
		Assert.True(Of<Renderer>("Position").enabled);
		Assert.NotEqual(5f, At("Position").x, 3);
		// DisableCollider chooses the striker's animation from the marker's spot; x 6.5, z 0 gives
		// a Filck shot.
		Run("move Position 6.5 0.05 0", "click Position DisableCollider");
		Assert.StartsWith("Filck", Of<Batinganimation>("striker").batAnim);
		// movetoCoverDrive copies the marker's x and z to the striker.
		Run("move Position 6.4 0.05 -0.3", "click Position movetoCoverDrive");
		Assert.Equal(6.4f, Of<Batinganimation>("striker").pichpos, 3);
		Assert.Equal(-0.3f, Of<MovementControl>("striker").movePoint, 3);
	}

	[Fact]
	public void ZonesWakeFieldersWhoChaseCollectAndThrowIn_AndTheBowlerHandsTheBallToTheKeeper()
	{
		Match();
		// After the ball reaches x 14, the bowler gains a bowlertoWK within 2.5 s. Six seconds
		// later the ball sits one unit above the keeper.
		Run("click \"Wicket Keeper\" StartMovement Spheres(Clone)", "move Spheres(Clone) 14 1 0", "wait 2.5");
		Assert.NotNull(Of<bowlertoWK>("Bowl"));
		Run("wait 6");
		Assert.Equal(At("Wicket Keeper") + Vector3.up, At("Spheres(Clone)"));

		// Point enters the batsman-side zone first; the ball entering after it wakes him.
		Run("enter batsmanside point", "move Spheres(Clone) 10.5 0.3 0.4", "enter batsmanside Spheres(Clone)");
		Assert.True(Of<FielderControlScript>("point").fielderStatus);
		Vector3 start = At("point");
		// The chase is measured as point ending closer to the pushed ball than he started.
		Run("push Spheres(Clone) -1 0 12", "anim point run", "wait 1.5");
		Assert.True(Vector3.Distance(At("point"), At("Spheres(Clone)")) < Vector3.Distance(start, At("Spheres(Clone)")));
		Run("enter point Spheres(Clone)");
		// On contact point switches to collect_ball, and the controller records him as
		// collectFielder, fielderNames[1].
		Assert.Equal("collect_ball", Of<FielderControlScript>("point").fielder_State);
		FielderCreation field = Of<FielderCreation>("GameController");
		Assert.True(field.isCollectStop);
		Assert.Equal(field.fielderNames[1], field.collectFielder);
		Run("anim point collect_throw 0.8", "wait 0.1");
		Vector3 toKeeper = At("Wicket Keeper") - At("Spheres(Clone)");
		// A positive dot product with the vector to the keeper means the throw heads towards him.
		// The throw also sets the umpire-sound and camera FOV-lock flags.
		Assert.True(Vector3.Dot(Of<Rigidbody>("Spheres(Clone)").velocity, toKeeper) > 0f);
		Assert.True(Of<ballcontroller>("Spheres(Clone)").isThrow);
		Assert.True(Of<umpiresound>("Main Umpire").isFielderSound);
		Assert.True(Of<gamezoomcam>("gamezoomcam").isFovLock);
	}

	[Fact]
	public void ShotRegions_FirstMatchWins_SpinTurnsHookAndFlickIntoPullAndSweep_LeftHanderMirrored()
	{
		Match();
		// Each expected name is a prefix of batAnim. Spin turns the x 7.5 flick into a name
		// starting with S and the x 2 hook into a pull. A left-hander at z −0.8 gets the
		// coverdrive a right-hander gets at z 0.8.
		foreach (var (bowler, hand, x, z, shot) in new[] {
			("fast", "right", 6.5f, 0f, "Filck"), ("fast", "right", 7.5f, 0f, "Filck"), ("spin", "right", 7.5f, 0f, "S"),
			("fast", "right", 5f, -0.7f, "Pull"), ("fast", "right", 2f, 0.5f, "Hook"), ("spin", "right", 2f, 0.5f, "Pull"),
			("fast", "right", 7.6f, 0.3f, "Ondrive"), ("fast", "right", 9f, 0.3f, "striaghtdrive"), ("fast", "right", 9f, 0.8f, "forntfotsqd"),
			("fast", "right", 5f, 0.8f, "coverdrive"), ("fast", "left", 5f, -0.8f, "coverdrive"), ("fast", "right", 5f, 1.3f, "frontfotwloff"),
			("fast", "right", 5f, -1.3f, "frontfotwlleg") })
		{
			// Bowler type and hand are set before the marker moves, so DisableCollider sees all
			// three.
			Run("click Position setBowlertype " + bowler, "click Position SetBatsmenType " + hand, $"move Position {x} 0.05 {z}", "click Position DisableCollider");
			string anim = Of<Batinganimation>("striker").batAnim;
			// && binds tighter than ||, so Slog passes only where Ondrive is expected.
			Assert.True(anim.StartsWith(shot) || anim.StartsWith("Slog") && shot == "Ondrive", x + "," + z + " gave " + anim);
		}
	}

	[Fact]
	public void Drag_OnlyAfterSecondTap_AndKeptInsideX1To912AndZMinus16To16()
	{
		Match();
		// A drag before SecondTap leaves the marker at its reset x of 5.
		Run("pref IsBowlingmode yes", "click Position Resetall", "mouse 0 0", "drag Position");
		Assert.Equal(5f, At("Position").x, 3);
		Run("click Position SecondTap");
		// Each far-off mouse point pushes the marker to one bound: bottom to x 1, top to x 9.12,
		// left to z 1.6 and right to z −1.6. A 0 means that axis is not checked.
		foreach (var (m, x, z) in new[] { ("mouse 640 -3000", 1f, 0f), ("mouse 640 5000", 9.12f, 0f), ("mouse -5000 360", 0f, 1.6f), ("mouse 5000 360", 0f, -1.6f) })
		{
			Run(m, "drag Position");
			if (x != 0f) Assert.Equal(x, At("Position").x, 3);
			if (z != 0f) Assert.Equal(z, At("Position").z, 3);
		}
	}

	[Fact]
	public void FieldersRunAt82To102PlusTheTournamentsExtraSpeed()
	{
		Match();
		// Div3Tur1 and friendly add no extra speed.
		foreach (var (tourney, extra) in new[] { ("ipl", 1.6f), ("Div2Tur1", 0.6f), ("Div1nockout", 1f), ("stateknock", 1.2f),
			("nationworldcupt50", 1.3f), ("Div3Tur1", 0f), ("friendly", 0f) })
		{
			PlayerPrefs.SetString("pcurrentTurnament", tourney);
			Assert.Equal(extra, Of<FielderControlScript>("cover").addAditionalSpeed(), 3);
		}
		Run("move Spheres(Clone) 60 0.3 60", "enter bowlerside cover", "enter bowlerside Spheres(Clone)", "wait 0.6", "anim cover run");
		Vector3 from = At("cover");
		Run("wait 1");
		// With the 1.6 ipl extra, one second of running should cover 8.2 + 1.6 to 10.2 + 1.6, with
		// 0.4 of slack on each side: 9.4 to 12.2.
		Assert.InRange(Vector3.Distance(from, At("cover")), 8.2f + 1.6f - 0.4f, 10.2f + 1.6f + 0.4f);
	}

	[Fact]
	public void Zones_RecordAtMost499_NeverBowlOutsideTheBowlersSide_AnEmptyZoneAsksItsNeighbours_LeavingTheBatsmansZoneStandsItsFieldersDown()
	{
		Match();
		// 499 Fielder-tagged extras fill the zone first, so point and Bowl enter unrecorded and
		// stay idle when the ball arrives.
		for (int i = 0; i < 499; i++)
			new GameObject("extra" + i).tag = "Fielder";
		for (int i = 0; i < 499; i++) Run("enter batsmanside extra" + i);
		Run("enter batsmanside point", "enter batsmanside Bowl", "move Spheres(Clone) 10.5 0.3 0.4", "enter batsmanside Spheres(Clone)");
		Assert.False(Of<FielderControlScript>("point").fielderStatus);
		Assert.False(Of<FielderControlScript>("Bowl").fielderStatus);

		// A fresh match: the ball enters the batsman side while nobody is recorded there, and the
		// bowler-side fielders wake instead.
		Match();
		Run("enter bowlerside Bowl", "enter bowlerside cover", "move Spheres(Clone) 40 0.3 40", "enter batsmanside Spheres(Clone)");
		Assert.True(Of<FielderControlScript>("cover").fielderStatus);
		Assert.True(Of<FielderControlScript>("Bowl").fielderStatus);
		Run("enter batsmanside point", "enter batsmanside Spheres(Clone)");
		Assert.True(Of<FielderControlScript>("point").fielderStatus);
		// The ball leaving the batsman-side zone stands point down again.
		Run("exit batsmanside Spheres(Clone)");
		Assert.False(Of<FielderControlScript>("point").fielderStatus);
	}

	[Fact]
	public void Catch_ToldToTheControllerAndTheBatsmanWalksOut_UnlessTheBallLandedOutsideThePitchFirst()
	{
		Match();
		// A ball still in the air at the batsman's end is carried to point and caught. This sets
		// myWkttype to catch and point to continueChear, and the walk-out clone appears within 0.5
		// s.
		Run("enter batsmanside point", "move Spheres(Clone) 10.5 1 0.4", "enter batsmanside Spheres(Clone)", "move Spheres(Clone) 9 2 18",
			"enter point Spheres(Clone)", "anim point catch_normal 0.2", "wait 0.2");
		Assert.Equal("continueChear", Of<FielderControlScript>("point").fielder_State);
		Assert.Equal("catch", PlayerPrefs.GetString("myWkttype"));
		Run("wait 0.3");
		Assert.NotNull(GameObject.Find("batsman_out(Clone)"));

		Match();
		// Here the ball first goes to height −0.1 before the catch, so the catch is refused:
		// escapeWord becomes collect_ball and the head-injury lock is set.
		Run("enter batsmanside point", "move Spheres(Clone) 9 -0.1 18", "wait 0.1", "move Spheres(Clone) 9 2 18", "enter batsmanside Spheres(Clone)",
			"enter point Spheres(Clone)", "anim point catch_normal 0.2", "wait 0.1");
		Assert.Equal("collect_ball", Of<FielderControlScript>("point").escapeWord);
		Assert.True(Of<ballcontroller>("Spheres(Clone)").isHeadInjuryLock);
	}

	[Theory]
	[InlineData("general", true)]
	[InlineData("divStadium", false)]
	public void Bowler_HandsTheBallToTheKeeperOnlyOnAGroundOfHisList(string ground, bool hands)
	{
		// Only the general ground gives the bowler a bowlertoWK within 2.5 s of the ball reaching
		// x 14.
		Match(ground);
		Run("move Spheres(Clone) 14 1 0", "wait 2.5");
		Assert.Equal(hands, Of<bowlertoWK>("Bowl") != null);
	}

	[Fact]
	public void TheBowlerCalledToFieldRunsWithHisIdleStateCleared()
	{
		Match("divStadium");
		// On divStadium the pushed ball in the bowler's zone sets run and clears bowler_idle on
		// his Animator.
		Run("move Spheres(Clone) 14 1 0", "wait 2.5", "enter bowlerside Bowl", "move Spheres(Clone) -5 0.3 0.4", "enter bowlerside Spheres(Clone)",
			"push Spheres(Clone) -12 0 1", "wait 0.7");
		Assert.True(Of<Animator>("Bowl").GetBool("run"));
		Assert.False(Of<Animator>("Bowl").GetBool("bowler_idle"));
	}

	[Fact]
	public void AHighBallCrossingInFrontOfAFielderIsChasedWhereItIs()
	{
		Match();
		// The ball is at height 3 and moving along x across point's front. After 0.5 s point is
		// still short of z 22, having run to where the ball is.
		Run("click \"Wicket Keeper\" StartMovement Spheres(Clone)", "enter batsmanside point", "move Spheres(Clone) 10.5 0.3 0.4", "enter batsmanside Spheres(Clone)",
			"move Spheres(Clone) 5.9 3 15", "push Spheres(Clone) 10 0 0", "anim point run", "wait 0.5");
		Assert.True(At("point").z < 22f, "point at " + At("point"));
	}
}
