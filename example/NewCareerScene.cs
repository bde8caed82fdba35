// The NewCareer scene: the new career form (SubmitDetail and BowlingStyleSelection on "NewCareer") with its Text
// fields, alert box, submit box and buttons; the buttons' clicks go to the form, as their onClick does.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static class NewCareerScene
{
	public static void Build()
	{
		MainMenuScene.Kept();
		GameObject form = Make("NewCareer");
		SubmitDetail submit = Add<SubmitDetail>(form);
		BowlingStyleSelection style = Add<BowlingStyleSelection>(form);
		submit.detail = GameObject.Find("GameDetail");
		submit.fname = Field("fname", "", form);
		submit.lname = Field("lname", "", form);
		submit.countryname = Field("countryname", "India", form);
		submit.battingstyle = Field("battingstyle", "Right", form);
		style.bowlingstyle = Field("bowlingstyle", "No", form);
		style.bowlinghand = Field("bowlinghand", "Right", form);
		submit.submit = Make("submit", form);
		Make("back", form);
		submit.missname_alortbox = Make("missname_alortbox", form);
		submit.missName = Field("missName", "", submit.missname_alortbox);
		submit.submitbox = Make("submitbox", form);
		Make("tutorial_yes", submit.submitbox);
	}

	static Text Field(string name, string text, GameObject parent) => WithText(name, text, parent).GetComponent<Text>();
}
