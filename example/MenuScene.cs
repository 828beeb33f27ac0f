using UnityEngine;

/// <summary>
/// The main menu scene as the engine would load it: the menu, its animated object, the language
/// object, and one object for each tag that Language looks up. Every level loaded after it holds
/// those tagged objects too, as each level of the game does.
/// </summary>
public static class MenuScene {
	public static mainmenu Build () {
		Application.loadedLevelName = "menu";
		GameObject idioma = new GameObject ("idioma");
		idioma.AddComponent<Language> ();
		GameObject anim = new GameObject ("anim");
		anim.AddComponent<Animation> ();
		mainmenu menu = new GameObject ("menu").AddComponent<mainmenu> ();
		menu.idioma = idioma;
		menu.anim = anim;
		menu.animMove = "menu";
		Tagged ();
		Engine.LevelLoaded = level => Tagged ();
		return menu;
	}

	/// <summary>The objects tagged Idioma, msm and msm1 that each scene holds.</summary>
	public static void Tagged () {
		ControlIdioma control = new GameObject ("Idioma") { tag = "Idioma" }.AddComponent<ControlIdioma> ();
		control.esp = new GameObject ("esp");
		control.eng = new GameObject ("eng");
		new GameObject ("msm") { tag = "msm" }.AddComponent<DoorMsm> ();
		new GameObject ("msm1") { tag = "msm1" }.AddComponent<DoorMsm1> ();
	}
}
