using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests take turns.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests {
	public MenuTests () {
		Engine.Reset ();
	}

	[Fact]
	public void NewGameThenEnglishThenStartLoadsTheFirstLevel () {
		mainmenu menu = MenuScene.Build ();
		LevelSerializer.SaveGame ("old");
		Engine.Frame ();
		Assert.True (Engine.Click ("NEW GAME"));
		Engine.Frame ();
		Assert.Empty (LevelSerializer.SavedGames [LevelSerializer.PlayerName]);
		Assert.Equal (new [] { "SPANISH", "ENGLISH", "START" }, Engine.Texts);
		Assert.True (Engine.Click ("ENGLISH"));
		Engine.Run (0.1f);
		Assert.True (menu.idioma.GetComponent<Language> ().ingles);
		Assert.True (GameObject.FindWithTag ("Idioma").GetComponent<ControlIdioma> ().eng.activeSelf);
		Assert.True (menu.anim.animation.IsPlaying ("menu"));
		Assert.True (Engine.Click ("START"));
		Assert.Equal ("loading 0", Application.loadedLevelName);
		Assert.Equal (new [] { "idioma" }, Engine.Objects.Select (o => o.name));
	}
}
