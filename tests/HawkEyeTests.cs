/*
 * Checks the replay tools on the general ground's GameController: HawkEye traces of a delivery and
 * the wagon wheel of a shot, both drawn as LineRenderer children. Match loads the scene, generates
 * the batsmen and places the match ball. The static controller and ball fields then carry that
 * state into Track and the tests. Track wraps a run of ball positions in startHawk and endHawk and
 * advances 0.05 s per position. The show messages draw the stored samples and move the striker to
 * Away during a replay, then return him.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HawkEyeTests
{
	/// <summary>
	/// Each Match call reassigns these, so Match must run before Track.
	/// </summary>
	static GameObject controller, ball;
	static Vector3 Away = new Vector3(1000f, 1000f, 1000f);

	// The match scene with the batsmen in and the match ball at x.
	static void Match(float x)
	{
		Host.Load("general");
		controller = GameObject.Find("GameController");
		controller.SendMessage("GenerateBatsman");
		ball = GameObject.Find("Spheres(Clone)");
		ball.transform.position = new Vector3(x, 1f, 0f);
	}

	// A delivery with one HawkEye sample (every 0.05 s) at each x.
	static void Track(params float[] xs)
	{
		controller.SendMessage("startHawk", ball);
		foreach (float x in xs)
		{
			ball.transform.position = new Vector3(x, 1f, 0f);
			// One 0.05 s step per position gives HawkEye one sample at each x.
			Engine.Run(0.05f);
		}
		controller.SendMessage("endHawk");
		Engine.Run(0.05f);
	}

	/// <summary>
	/// true includes inactive children, so lines are counted even when the parent is hidden.
	/// </summary>
	static LineRenderer[] Lines(string parent) => Host.Lookup(parent).GetComponentsInChildren<LineRenderer>(true);

	[Fact]
	public void SingleHawkEyeDrawsTheFlightToTheStumpsThenPlayResumes()
	{
		Match(-10f);
		Rigidbody body = ball.GetComponent<Rigidbody>();
		// With physics off the ball flies straight at 20 units/s, so 0.75 s takes it from x −10 to
		// x 5. The drawing carries on beyond that and ends between 11.1 and 13.
		body.isKinematic = body.useGravity = false;
		body.velocity = new Vector3(20f, 0f, 0f);
		controller.SendMessage("startHawk", ball);
		Engine.Run(0.75f);
		controller.SendMessage("endHawk");
		controller.SendMessage("showSingleHawkFewSec");
		Engine.Run(1.5f);
		GameObject hawk = Host.Lookup("HawkEye"), cam = GameObject.Find("hawkeyeCam");
		Assert.True(hawk.activeSelf && cam);
		Assert.True(Lines("HawkEye").Length > 10);
		Assert.InRange(Lines("HawkEye").Last().GetPosition(1).x, 11.1f, 13f);
		// The HawkEye parent holds one child besides its lines.
		Assert.Equal(Lines("HawkEye").Length + 1, hawk.transform.childCount);
		Assert.Equal(Away, GameObject.Find("striker").transform.position);
		// switchCam swaps the hawkeye camera for the front one. Within 7 s the replay is gone and
		// the striker is back at 10.5, 0, 0.4.
		controller.SendMessage("switchCam");
		Assert.True(!cam.activeSelf && GameObject.Find("hawkeyeCam_front"));
		Engine.Run(7f);
		Assert.False(hawk.activeSelf || GameObject.Find("hawkeyeCam_front"));
		Assert.Equal(new Vector3(10.5f, 0f, 0.4f), GameObject.Find("striker").transform.position);
	}

	[Fact]
	public void WagonWheelDrawsTheShotAndShowsThePlayersRunsFor4Seconds()
	{
		Match(10f);
		PlayerPrefs.SetString("Profile_id", "p1");
		PlayerPrefs.SetString("p1player_Name", "Raj");
		PlayerPrefs.SetInt("p1playercurrentrun", 34);
		PlayerPrefs.SetInt("p1playercurrentballfaced", 20);
		Renderer look = ball.GetComponent<Renderer>();
		look.enabled = true;
		Rigidbody body = ball.GetComponent<Rigidbody>();
		body.isKinematic = body.useGravity = false;
		// The ball moves diagonally while visible, then is hidden and stopped. The wheel's first
		// line starts at x 10 and its last ends where the ball stopped.
		body.velocity = new Vector3(10f, 0f, 10f);
		controller.SendMessage("startWagonWheel", ball);
		Engine.Run(1.2f);
		look.enabled = false;
		body.velocity = Vector3.zero;
		Engine.Run(0.6f);
		controller.SendMessage("DrawWagon", 4);
		LineRenderer[] lines = Lines("WagonWheel");
		Assert.Equal(4, lines.Length);
		Assert.Equal(new Vector3(10f, 0f, 0f), lines[0].GetPosition(0));
		Assert.Equal(ball.transform.position, lines[3].GetPosition(1));
		controller.SendMessage("showWagonFewSec");
		Engine.Step();
		Assert.True(GameObject.Find("WagonWheel") && GameObject.Find("wagoneyeCam") && !GameObject.Find("info"));
		// The text is the profile-prefixed name, spaces, then runs with balls in brackets.
		Assert.Matches("^Raj +34\\(20\\)$", GameObject.Find("Wagon_Desc").GetComponent<UnityEngine.UI.Text>().text);
		Engine.Run(4f);
		Assert.False(GameObject.Find("Wagon_detail") || GameObject.Find("WagonWheel"));
		Assert.True(GameObject.Find("info"));
		Assert.Equal(new Vector3(10.5f, 0f, 0.4f), GameObject.Find("striker").transform.position);
	}

	[Fact]
	public void HawkEyeRepeatsTheLastStepUntilPastX11_1AndStopsDrawingThere()
	{
		Match(6f);
		Track(7f, 8f, 9f, 10f);
		controller.SendMessage("showSingleHawkFewSec");
		Engine.Run(1f);
		// The first sample (6) is replaced by the third (8); 11 and 12 are extrapolated.
		Assert.Equal(new[] { 7f, 8f, 9f, 10f, 11f, 12f }, Lines("HawkEye").Select(l => l.GetPosition(1).x));
		Assert.Equal(8f, Lines("HawkEye")[0].GetPosition(0).x);
		// The HawkEye_child marker sits at the last drawn point, x 12.
		Assert.Equal(12f, GameObject.Find("HawkEye_child").transform.position.x);
	}

	[Fact]
	public void HawkEyeStoresADeliveryOnceDrawsAllInTheirColoursAndRemovesThem()
	{
		Match(6f);
		Track(7f, 8f, 9f, 10f);
		// The extra endHawk stores nothing new: two deliveries give 6 lines in the first colour
		// and 4 in the second.
		controller.SendMessage("endHawk");
		Track(9f, 10f, 11f, 12f);
		controller.SendMessage("showHawkFewSec");
		Engine.Run(1f);
		HawkEye hawk = controller.GetComponent<HawkEye>();
		Assert.Equal(Enumerable.Repeat(hawk.hackColors[0], 6).Concat(Enumerable.Repeat(hawk.hackColors[1], 4)),
			Lines("HawkEye").Select(l => l.material.color));
		// removeHawkEye clears the drawn children and the stored deliveries, so a later show draws
		// nothing.
		controller.SendMessage("removeHawkEye");
		Engine.Step();
		Assert.Equal(0, Host.Lookup("HawkEye").transform.childCount);
		controller.SendMessage("showHawkFewSec");
		Engine.Run(1f);
		Assert.Empty(Lines("HawkEye"));
	}

	[Fact]
	public void WagonWheelDrawsOncePerTrackInTheMaterialOfTheRunsAndNothingForNone()
	{
		Match(30f);
		wagonwheelStorage wagon = controller.GetComponent<wagonwheelStorage>();
		wagon.mat_1.name = "1"; wagon.mat_2.name = "2"; wagon.mat_3.name = "3"; wagon.mat_4.name = "4"; wagon.mat_6.name = "6";
		// Runs 1, 2, 3, 4 and 6 each add one line per track, and the repeated DrawWagon adds
		// nothing; 0 adds none.
		foreach (int runs in new[] { 1, 2, 3, 4, 6, 0 })
		{
			// The ball's renderer is off: the track ends at its first sample.
			controller.SendMessage("startWagonWheel", ball);
			Engine.Step();
			int before = Lines("WagonWheel").Length;
			controller.SendMessage("DrawWagon", runs);
			controller.SendMessage("DrawWagon", runs);
			LineRenderer[] lines = Lines("WagonWheel");
			Assert.Equal(before + (runs > 0 ? 1 : 0), lines.Length);
			// Assigning a renderer's material makes an instance with a suffix after a space, so
			// only the prefix is checked.
			if (runs > 0) Assert.StartsWith(runs + " ", lines.Last().material.name);
		}
	}

	[Fact]
	public void ABallThatStopsShortIsDrawnWhereItStopped_AndEachReplayRemovesItsLines()
	{
		Match(6f);
		// The last two samples are equal, so the step is zero and nothing is extended: four lines
		// end at 7, 8, 9 and 9.
		Track(7f, 8f, 9f, 9f);
		controller.SendMessage("showSingleHawkFewSec");
		Engine.Run(1f);
		Assert.Equal(new[] { 7f, 8f, 9f, 9f }, Lines("HawkEye").Select(l => l.GetPosition(1).x));
		// The single replay clears its lines within 8 s. showHawkFewSec then redraws the stored
		// delivery and clears it within 5 s.
		Engine.Run(8f);
		Assert.Empty(Lines("HawkEye"));
		controller.SendMessage("showHawkFewSec");
		Engine.Run(1f);
		Assert.Equal(4, Lines("HawkEye").Length);
		Engine.Run(5f);
		Assert.Empty(Lines("HawkEye"));
	}
}
