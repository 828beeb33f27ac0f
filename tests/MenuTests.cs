/*
 * Tests the main menu built by MenuScene.Build. Buttons are pressed with Engine.Click, either by
 * label or at a screen point. The results are read from the saved games, the labels drawn, the
 * objects left after a level load, the listener volume and the quality level.
 */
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
		// NEW GAME clears the player's saved games, so the one saved before the first frame is
		// gone.
		Assert.Empty (LevelSerializer.SavedGames [LevelSerializer.PlayerName]);
		Assert.Equal (new [] { "SPANISH", "ENGLISH", "START" }, Engine.Texts);
		Assert.True (Engine.Click ("ENGLISH"));
		Engine.Run (0.1f);
		Assert.True (menu.idioma.GetComponent<Language> ().ingles);
		Assert.True (GameObject.FindWithTag ("Idioma").GetComponent<ControlIdioma> ().eng.activeSelf);
		Assert.True (menu.anim.animation.IsPlaying ("menu"));
		Assert.True (Engine.Click ("START"));
		Assert.Equal ("loading 0", Application.loadedLevelName);
		// After START loads the first level, only the language objects and the two msm objects are
		// left, in this order.
		Assert.Equal (new [] { "idioma", "Idioma", "esp", "eng", "msm", "msm1" }, Engine.Objects.Select (o => o.name));
		Engine.Run (0.1f);
		Assert.True (GameObject.FindWithTag ("Idioma").GetComponent<ControlIdioma> ().eng.activeSelf);
		Assert.Equal ("Loaded level loading 0", Engine.Lines.Last ());
	}

	[Fact]
	public void TheMenuQuitsAndItsPanelsSetTheVolumeAndTheQuality () {
		mainmenu menu = MenuScene.Build ();
		Engine.Frame ();
		Assert.True (Engine.Click ("QUIT"));
		Assert.Contains ("Application.Quit", Engine.Lines);
		Engine.Click ("NEW GAME");
		menu.Audiob = true;
		Engine.Frame ();
		Engine.Control slider = Engine.Drawn.Single (c => c.kind == "Slider");
		// A click a quarter of the way along the slider sets the listener volume to 0.25.
		Engine.Click (new Vector2 (slider.rect.x + slider.rect.width / 4, slider.rect.center.y));
		Assert.Equal (0.25f, AudioListener.volume, 3);
		Assert.True (Engine.Click ("START"));
		Engine.Frame ();
		Assert.Equal (new [] { "SPANISH", "ENGLISH", "START" }, Engine.Texts);
		menu.Videob = true;
		Engine.Frame ();
		Engine.Frame ();
		Assert.Equal (new [] { "Quality" }.Concat (QualitySettings.names).Append ("START"), Engine.Texts);
		Assert.True (Engine.Click ("Fantastic"));
		// Fantastic is at index 5 of QualitySettings.names, so clicking it sets quality level 5.
		Assert.Equal (5, QualitySettings.GetQualityLevel ());
	}
}
