// The Practice scene (the nets): "controller" with PracticsControl and what it reads (batsman, bowler with its
// "Fielder_ball" hand marker, keeper, camera mover, the ball, joystick, pitch marker and its spots, buttons, texts,
// panels, animator controllers as placeholders) and the bowler's run-up zones run1, jump, "bowl start" and bowlend.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static class PracticeScene
{
	/// <summary>
	/// Fills every field of PracticsControl that this scene provides, then lays out the bowler's
	/// run-up zones.
	/// </summary>
	public static void Build()
	{
		MainMenuScene.Kept();
		PracticsControl control = Add<PracticsControl>(Make("controller"));
		control.batsman = Make("batsman");
		Add<Animator>(control.batsman);
		control.bowler = Make("bowler");
		Add<Animator>(control.bowler);
		// A kinematic body is not pushed by physics, but with its collider it lets the trigger
		// zones below report the bowler passing through them.
		Add<Rigidbody>(control.bowler).isKinematic = true;
		Add<BoxCollider>(control.bowler);
		GameObject hand = Make("Fielder_ball", control.bowler);
		// The hand marker sits 0.3 out, 2.2 up and 0.3 forward from the bowler's own origin.
		hand.transform.localPosition = new Vector3(0.3f, 2.2f, 0.3f);
		Add<MeshRenderer>(hand);
		control.wicketkeeper = Make("wicketkeeper");
		Add<Animator>(control.wicketkeeper);
		control.cameramover = Make("cameramover");
		control.cameramover.transform.position = new Vector3(25f, 3f, 0f);
		Add<Camera>(control.cameramover);
		// The ball carries the name an Instantiate copy of a "Spheres" prefab would get.
		control.ball = Make("Spheres(Clone)");
		control.ball.transform.position = new Vector3(-28.86f, 1f, 0f);
		Add<Rigidbody>(control.ball);
		Add<SphereCollider>(control.ball);
		Add<MeshRenderer>(control.ball);
		control.ball_pointer_pos = Make("ball_pointer_pos");
		// Four pitch spots, all between x 7 and 11 with small sideways offsets.
		control.randompos = new[] { new Vector3(8f, 0f, 0.2f), new Vector3(9.5f, 0f, 0.4f), new Vector3(11f, 0f, 0.1f), new Vector3(7f, 0f, -0.3f) };
		// These controllers carry only a name and no states.
		control.bat_anim = Controller("bat_anim");
		control.bat_anim_left = Controller("bat_anim_left");
		control.bowl_anim = Controller("bowl_anim");
		control.bowl_anim_spin = Controller("bowl_anim_spin");
		control.keep_anim = Controller("keep_anim");
		GameObject canvas = Make("Canvas");
		Add<Canvas>(canvas);
		control.gameplay_pannel = Make("gameplay_pannel", canvas);
		control.start_btn = Make("start_btn", control.gameplay_pannel);
		control.fast_Obj = Make("fast", control.gameplay_pannel);
		control.spin_Obj = Make("spin", control.gameplay_pannel);
		control.overCount = WithText("overCount", "", control.gameplay_pannel).GetComponent<Text>();
		control.joystick = Make("joystick", control.gameplay_pannel);
		Add<practiceJoystick>(control.joystick);
		control.finalpannel = Make("finalpannel", canvas);
		Make("exit", control.finalpannel);
		// Each zone takes the x in at with the same index, so the run-up reads run1 at -24, jump
		// at -15, bowl start at -12 and bowlend at -10; both arrays must stay the same length.
		float[] at = { -24f, -15f, -12f, -10f };
		string[] zones = { "run1", "jump", "bowl start", "bowlend" };
		for (int i = 0; i < zones.Length; i++)
		{
			GameObject zone = Make(zones[i]);
			zone.transform.position = new Vector3(at[i], 0f, 0f);
			Add<BoxCollider>(zone).isTrigger = true;
		}
	}

	static RuntimeAnimatorController Controller(string name) => new RuntimeAnimatorController { name = name };
}
