/*
 * Plays the Practice scene through scripted trigger and animation events and checks the bowling
 * cycle: run-up, release speed, aim at the marker, ball count and exit. It also checks bowler
 * type, batting hand and the end of the session after two overs. Run executes commands in order,
 * and Find looks objects up by name through Host.Lookup.
 */
using UnityEngine;
using Xunit;

public class PracticeTests
{
	static void Run(params string[] commands)
	{
		foreach (string c in commands) Host.Execute(c);
	}

	static GameObject Find(string name) => Host.Lookup(name);

	[Fact]
	public void AFastBallRunsUpReleasesAt900ForTheMarkerAndCountsWhenReleased()
	{
		Host.Load("Practice");
		Run("click controller StartBowl", "wait 0.5", "enter run1 bowler", "anim bowler run2 0.96", "wait 0.2", "enter jump bowler");
		Assert.True(Find("bowler").GetComponent<Animator>().GetBool("jump"));
		Assert.True(Find("wicketkeeper").activeSelf);
		Assert.False(Find("joystick").activeSelf);
		Run("anim bowler jump 0.95");
		GameObject ball = Find("Spheres(Clone)");
		// A fast ball is released at 900 once the jump animation reaches 0.95. 0.2 s later its
		// velocity points at ball_pointer_pos, to a dot product above 0.999.
		Assert.Equal(900, ball.GetComponent<practiceball>().throwballspeed);
		Assert.True(Find("joystick").activeSelf);
		Run("wait 0.2");
		Vector3 toMarker = Find("ball_pointer_pos").transform.position - ball.transform.position;
		Assert.True(Vector3.Dot(ball.GetComponent<Rigidbody>().velocity.normalized, toMarker.normalized) > 0.999f);
		Run("enter \"bowl start\" bowler", "anim bowler bowlend", "click controller changeBatsmanAnim cover", "click controller resetAll");
		Assert.True(Find("batsman").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("cover"));
		Assert.Equal("0.1", Find("overCount").GetComponent<UnityEngine.UI.Text>().text);
		// After resetAll the ball's practiceball is gone. The batsman, keeper and bowler must each
		// still hold exactly one controller component, so a reset may not duplicate them.
		Assert.False(ball.GetComponent<practiceball>());
		Assert.Single(Find("batsman").GetComponents<practiceBatting>());
		Assert.Single(Find("wicketkeeper").GetComponents<practiceKeeper>());
		Assert.Single(Find("bowler").GetComponents<bowler>());
		Run("click controller Exit");
		Assert.Equal("MyCareer", Engine.SceneName);
	}

	[Fact]
	public void TheBowlerTypeButtonsShowOnlyBetweenOversAndTheSpinnerReleasesAt700()
	{
		Host.Load("Practice");
		for (int ball = 1; ball <= 6; ball++)
		{
			Run("click controller Enable_Joystick", "click controller resetAll");
			// Each Enable_Joystick plus resetAll counts one ball. The spin button is expected only
			// after the sixth, at the end of the over.
			Assert.Equal(ball == 6, Find("spin").activeSelf);
		}
		// Two false clicks come before StartBowl. The bowler then carries bowler_spin and no fast
		// bowler component, and it releases at 700.
		Run("click controller isBowl_type_fast false", "click controller isBowl_type_fast false", "click controller StartBowl");
		Assert.Single(Find("bowler").GetComponents<bowler_spin>());
		Assert.Empty(Find("bowler").GetComponents<bowler>());
		Run("anim bowler spinstart 0.99", "wait 0.1");
		Assert.Equal(700, Find("Spheres(Clone)").GetComponent<practiceball>().throwballspeed);
	}

	[Theory]
	[InlineData("Right", 1)]
	[InlineData("Left", -1)]
	public void ALeftHanderGetsTheMirroredMarkerAndBowlerSide(string style, int side)
	{
		Engine.Reset();
		PlayerPrefs.SetString("Profile_id", "p1");
		PlayerPrefs.SetString("p1player_batting_style", style);
		Host.Start("Practice");
		PracticsControl control = Find("controller").GetComponent<PracticsControl>();
		Vector3 marker = control.ball_pointer_pos.transform.position;
		// side is 1 for a right-hander and -1 for a left-hander. The marker's z, times side, must
		// appear in randompos, and the bowler stands at z equal to side.
		Assert.Contains(new Vector3(marker.x, marker.y, marker.z * side), control.randompos);
		Assert.Equal(side, Find("bowler").transform.position.z);
		Assert.Equal(style.ToLower(), Find("joystick").GetComponent<practiceJoystick>().batsmantype);
	}

	[Fact]
	public void AfterTwelveBallsTheFinalPanelReplacesPlay()
	{
		Host.Load("Practice");
		// Twelve balls make two overs: overCount reads 2.0 and finalpannel replaces
		// gameplay_pannel.
		for (int ball = 1; ball <= 12; ball++)
		{
			Assert.True(Find("gameplay_pannel").activeSelf);
			Run("click controller Enable_Joystick", "click controller resetAll");
		}
		Assert.False(Find("gameplay_pannel").activeSelf);
		Assert.True(Find("finalpannel").activeSelf);
		Assert.Equal("2.0", Find("overCount").GetComponent<UnityEngine.UI.Text>().text);
	}
}
