/*
 * Runs a wicket keeper through scripted deliveries and checks its animator, position, sound and
 * camera effects, and which messages reach the game controller. Match() rebuilds the scene for
 * each case and attaches a fresh ControllerSpy. Every assertion on calls therefore sees only what
 * was sent since the latest Match(). Do() rewrites the WK and BALL tokens into the keeper's and
 * ball's scene names, then passes each line to Host.Execute in the order given.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// What the keeper tells the current controller, in order.
public class ControllerSpy : MonoBehaviour
{
	/// <summary>
	/// Entries are appended in arrival order, each prefixed with a tag such as extra, umpire or
	/// out. A test can compare the whole sequence with one Assert.Equal.
	/// </summary>
	public List<string> calls = new List<string>();
	void ExtraCall(string val) => calls.Add("extra " + val);
	void storeUmpireAnim(string val) => calls.Add("umpire " + val);
	void runoutSinario(GameObject keeper) => calls.Add("runout scenario");
	void ChangeBatsman(string val) => calls.Add("out " + val);
	void ResetAll() => calls.Add("reset");
}

public class KeeperTests
{
	/// <summary>
	/// Rebound by every Match() call, so checks after a later Match() read the new scene's keeper,
	/// ball and spy list, not the earlier ones.
	/// </summary>
	static GameObject keeper, ball;
	static List<string> calls;
	static Animator Anim => keeper.GetComponent<Animator>();

	// The user's innings of a career match on "general": the keeper behind the striker's stumps, the
	// ball given to him as the bowler lets it go.
	static void Match()
	{
		Engine.Reset();
		PlayerPrefs.SetString("myTeam", "India");
		PlayerPrefs.SetString("myOpp", "Australia");
		PlayerPrefs.SetString("oppCountryDress", "nil");
		PlayerPrefs.SetString("playerCurrendStand_for_team", "country");
		PlayerPrefs.SetInt("MyInnings", 1);
		PlayerPrefs.SetInt("user_bat_id", 3);
		Host.Start("general");
		Host.Execute("click GameController startmyGame");
		// Added after startmyGame, so the list holds only what is sent once the keeper starts on
		// this ball.
		calls = GameObject.Find("GameController").AddComponent<ControllerSpy>().calls;
		keeper = GameObject.Find("Wicket Keeper");
		ball = GameObject.Find("Spheres(Clone)");
		Host.Execute("click \"Wicket Keeper\" StartMovement Spheres(Clone)");
		Host.Execute("move Spheres(Clone) 13.8 0.2 0.5");
	}

	static void Do(params string[] lines)
	{
		// This is a plain string replace: any WK or BALL inside a line is rewritten. The keeper's
		// name is quoted because it contains a space.
		foreach (string line in lines) Host.Execute(line.Replace("WK", "\"Wicket Keeper\"").Replace("BALL", "Spheres(Clone)"));
	}

	[Fact]
	public void KeeperMovesCollectsCatchesSignalsExtrasRunsOutAndAppeals_ThenTheBallEnds()
	{
		Match();
		Do("enter \"keeper move zone\" BALL", "anim WK keeperMove", "anim WK ready_idle");
		Assert.Equal(0.4f, keeper.transform.position.z, 3);
		Assert.True(Anim.GetBool("moveKeper"));
		Do("enter \"keeper idle zone\" BALL");
		Assert.True(Anim.GetBool("keeperidle"));

		// The collect-under animation at 0.95 of its length moves the object named point from the
		// origin to (8, 0, 25).
		Do("move point 0 0 0", "click WK CollectBall true", "anim WK \"collect under\" 0.95");
		Assert.True(Anim.GetBool("collectball"));
		Assert.Equal(new Vector3(8f, 0f, 25f), GameObject.Find("point").transform.position);

		Do("click gamezoomcam fn_fovlock", "click WK CollectBall false", "click WK triggertochangeanim slip_middle", "anim WK catch", "anim WK keeper_Catchceleb 0.35");
		Assert.True(Anim.GetBool("keeperCatch"));
		Assert.Equal("Keeper direct catch", GameObject.Find("Sound_Obj").GetComponent<Sound_Play>().sound);
		Assert.False(GameObject.Find("gamezoomcam").GetComponent<gamezoomcam>().isFovLock);

		Match();
		Do("click WK wide_start", "click WK DelayBallEnd_fn", "wait 8");
		Assert.True(ball.GetComponent<ballcontroller>().isWidefour);
		Assert.Equal(new[] { "extra wd", "umpire wide2", "reset" }, calls);

		Match();
		// Keeper at x 12.5, striker at x 4 (8.5 away), non-striker at x 2 (10.5 away). The nearer
		// striker is given out, and bail_3 has dropped below y 0.5 by the end of the 3.5 second
		// wait.
		Do("move WK 12.5 0 0", "move striker 4 0 0.4", "move nonstriker 2 0 -0.6", "click WK DelayBallEnd_fn", "anim WK stumping 0.1", "wait 3.5");
		Assert.True(GameObject.Find("GameController").GetComponent<CreateGameObject>().isRunoutCalled);
		Assert.True(GameObject.Find("bail_3").transform.position.y < 0.5f);
		Assert.Equal(new[] { "umpire out1", "out striker", "runout scenario" }, calls);

		Match();
		Do("click WK KeeperAnimation apple", "click WK notoutshow", "wait 4");
		Assert.Equal(1f, Anim.GetFloat("appeal_blend"));
		Assert.Equal(new[] { "umpire notout", "reset" }, calls);
		Assert.True(GameObject.Find("Main Camera").GetComponent<Camera>().enabled);
		Assert.False(GameObject.Find("umpireCamera").GetComponent<Camera>().enabled);
		// Any error whose stack trace passes through keeperanim fails the test, even when the
		// expected calls arrived.
		Assert.DoesNotContain(Engine.Errors, e => e.StackTrace.Contains("keeperanim"));
	}

	[Fact]
	public void LegByeOnlyWhenTheBatMissedAndNoRunOut()
	{
		// Of the three preludes, only the first is expected to record extra lb. A bat hit or a
		// stumping before the leg bye suppresses it, and each case must still end in exactly one
		// reset.
		foreach (string before in new[] { "", "click WK ballhitbat", "anim WK stumping 0.1" })
		{
			Match();
			Do(before, "click WK legbye_start", "click WK DelayBallEnd_fn", "wait 10");
			Assert.Equal(before == "", calls.Contains("extra lb"));
			Assert.Single(calls, "reset");
		}
	}

	[Fact]
	public void ExtrasAreToldOnceEach_NoBallBlocksTheReset()
	{
		Match();
		Do("click WK noballcall", "click WK DelayBallEnd_fn", "wait 12");
		Assert.Equal(new[] { "extra nb", "umpire noballfreehit", "reset" }, calls);
		Assert.True(GameObject.Find("GameController").GetComponent<CreateGameObject>().isblockReset_noball);
		Assert.True(ball.GetComponent<ballcontroller>().isNoballfour);

		Match();
		// With a not-out call before the leg bye, the umpire signals not out, then leg byes,
		// before the extra is sent. Each message appears once.
		Do("click WK legbye_start", "click WK notoutshow", "click WK DelayBallEnd_fn", "wait 12");
		Assert.Equal(new[] { "umpire notout", "umpire legbyes", "extra lb", "reset" }, calls);
	}

	[Fact]
	public void MoveBlendFromMoveKeepertowardsBall_BackForTwoForwardForOne_ReadyAboveFive()
	{
		// Val 2 gives a move blend of 1 and leaves the keeper at z -0.4. Val 1 gives blend 0 and z
		// 0.4, so the blend is val minus one.
		foreach (var (val, z) in new[] { (2, -0.4f), (1, 0.4f) })
		{
			Match();
			keeper.GetComponent<keeperanim>().MoveKeepertowardsBall(val);
			Assert.Equal(val - 1, Anim.GetFloat("keeper_move_blend"));
			Do("anim WK keeperMove", "anim WK idle");
			Assert.Equal(z, keeper.transform.position.z, 3);
		}
		keeper.GetComponent<keeperanim>().MoveKeepertowardsBall(6);
		Assert.True(Anim.GetBool("Readytocollect"));
		Assert.False(Anim.GetBool("moveKeper"));
	}

	[Fact]
	public void RunOutPlaysOnceThoughTheChanceComesAgain_TheBatsmanNearerTheKeeperIsOut()
	{
		Match();
		// The second RunoutChance, four seconds after the first run out, must not add another
		// umpire signal or dismissal.
		Do("move WK 12.5 0 0", "move striker 4 0 0.4", "move nonstriker 2 0 -0.6", "click WK DelayBallEnd_fn", "wait 4", "click WK RunoutChance true", "wait 4");
		Assert.Equal(new[] { "umpire out1", "out striker", "runout scenario" }, calls);
	}

	[Fact]
	public void ALateRunOutChanceForTheBallInTheKeepersHandsRunsTheBatsmanOut()
	{
		Match();
		Do("move WK 12.5 0 0", "click WK DelayBallEnd_fn", "wait 0.5", "click WK RunoutChance true", "wait 4");
		Assert.Equal(new[] { "umpire out1", "out striker", "runout scenario" }, calls);
	}
}
