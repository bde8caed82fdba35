// The MainMenu scene: the menu object with mainMenuEvents, its button groups and buttons, and the kept objects.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static class MainMenuScene
{
	/// <summary>Sound_Obj and GameDetail: made once by the first scene that needs them and kept across scenes
	/// (the loading screen destroys GameDetail once it has the next screen; the next scene makes it again).</summary>
	public static void Kept()
	{
		Persistent("Sound_Obj", go =>
		{
			Add<AudioListener>(go);
			Sound_Play sound = Add<Sound_Play>(go);
			sound.musicSource = Add<AudioSource>(go);
			sound.musicSource.loop = true;
			sound.effectSource = Add<AudioSource>(go);
			sound.voiceSource = Add<AudioSource>(go);
			sound.crowdSource = Add<AudioSource>(go);
			sound.crowdSource.loop = true;
			Add<FBScript>(go);
			Add<sendValuestoGamecenter>(go);
			Add<inapppurchase_and>(go);
			Add<sharetwitter>(go);
		});
		Persistent("GameDetail", go => Add<GameDetails>(go));
	}

	public static void Build()
	{
		Kept();
		GameObject menu = Make("MainMenu");
		mainMenuEvents events = Add<mainMenuEvents>(menu);
		events.detail = GameObject.Find("GameDetail");
		events.btnGroup1 = Make("btnGroup1", menu);
		Add<Animator>(events.btnGroup1);
		events.btnGroup2 = Make("btnGroup2", menu, false);
		events.countinue_btn = Button("countinue", events.btnGroup2, menu);
		events.countinue_btn.SetActive(false);
		Button("mycareer", events.btnGroup1, menu);
		Button("back", events.btnGroup2, menu);
		Button("newcarrer", events.btnGroup2, menu);
		events.practice = Make("practice", events.btnGroup1);
		events.lock_quick_obj = Make("lock_quick", events.btnGroup1);
		events.alort_delete = Make("alort_delete", menu, false);
		Shop(menu);
		Friends(events.btnGroup2);
	}

	/// <summary>The shop's boxes, on "buttonscripts" (no scene of src/ holds a shop, so the menu does).</summary>
	static void Shop(GameObject menu)
	{
		buyalortBox box = Add<buyalortBox>(Make("buttonscripts", menu));
		box.inapp_obj = Make("inapp_pannel", box.gameObject, false);
		box.success_obj = Make("buy_success", box.gameObject, false);
		box.nointernet_obj = Make("nointernet_popup", box.gameObject, false);
	}

	/// <summary>The Google Play friends panel with three friend slots, in the My Career group.</summary>
	static void Friends(GameObject group)
	{
		social_connection_googleplay social = Add<social_connection_googleplay>(Make("friends", group));
		social.profile = new GameObject[3];
		social.Name = new Text[3];
		social.avatar = new GameObject[3];
		for (int i = 0; i < social.profile.Length; i++)
		{
			social.profile[i] = Make("friend" + i, social.gameObject);
			social.Name[i] = WithText("friend" + i + "_name", "", social.profile[i]).GetComponent<Text>();
			social.avatar[i] = Make("friend" + i + "_avatar", social.profile[i]);
			Add<MeshRenderer>(social.avatar[i]);
		}
		social.batIcon = new Texture2D(64, 64) { name = "bat" };
	}

	static GameObject Button(string value, GameObject group, GameObject menu)
	{
		mainmenuClickEvents click = Add<mainmenuClickEvents>(Make("btn_" + value, group));
		click._scriptObj = menu;
		click.value = value;
		return click.gameObject;
	}
}
