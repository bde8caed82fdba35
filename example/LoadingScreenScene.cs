// The loadingscreen scene: LoadNextScreen (with LoadingChanger) on "loadscreen", the root canvas it keeps across
// the load, the loading panel (slider, texts, picture), the how-to-play panel and blank placeholder pictures.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static class LoadingScreenScene
{
	public static void Build()
	{
		MainMenuScene.Kept();
		GameObject root = Make("loading_root");
		Add<Canvas>(root);
		LoadNextScreen load = Add<LoadNextScreen>(Make("loadscreen"));
		load.root = root;
		load.LoadingPanel = Make("LoadingPanel", root);
		load.HowtoPlay = Make("HowtoPlay", root, false);
		load.meater = Add<Slider>(Make("meater", load.LoadingPanel));
		load.loading_anim = WithText("loading_anim", "Loading.", load.LoadingPanel).GetComponent<Text>();
		load.desc = WithText("desc", "", load.LoadingPanel).GetComponent<Text>();
		load.sachinImg = Add<Image>(Make("sachinImg", load.LoadingPanel));
		load.sachinSprite = new Sprite[3];
		for (int i = 0; i < load.sachinSprite.Length; i++) load.sachinSprite[i] = new Sprite { name = "loading" + i };
	}
}
