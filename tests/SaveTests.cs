/*
 * Tests four prompt components (guardar1, guardar, comprar and puertadeGas3) against a simulated
 * Engine that advances frames, records on-screen texts and logged calls, and clicks buttons by
 * their label. Each test loads a level, adds a component, sets its public fields and then runs
 * frames. The tests check that time and audio are frozen and restored, which objects are switched
 * on, and which scene is loaded afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The pause menu, the saved games and the store prompt.</summary>
public class SaveTests {
	/// <summary>
	/// xUnit builds a new instance for every fact, so this runs before each test; clearing
	/// SavedGames matters because later assertions use Single().
	/// </summary>
	public SaveTests () {
		Engine.Reset ();
		LevelSerializer.SavedGames.Clear ();
	}

	static void Load (string level) {
		Application.LoadLevel (level);
		// One frame runs so the loaded level has been ticked before the test adds its own objects.
		Engine.Frame ();
	}

	[Fact]
	public void ThePauseMenuSavesOnceAndResumesAndTheMenuLoadsTheSave () {
		Load ("nivel 3");
		guardar1 pause = new GameObject ("pause").AddComponent<guardar1> ();
		pause.resume = "RESUME";
		pause.left = new GameObject ("left");
		pause.joy = new GameObject ("joy");
		pause.left.SetActive (false);
		pause.joy.SetActive (false);
		Engine.Frame ();
		// The first frame with guardar1 present is expected to mute audio and stop time.
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Engine.Click ("SAVE"));
		// Single() throws on zero or several entries, so this also checks that one click writes
		// exactly one save.
		LevelSerializer.SaveEntry saved = LevelSerializer.SavedGames [LevelSerializer.PlayerName].Single ();
		Assert.Equal ("AutoSave", saved.Name);
		Assert.StartsWith ("AutoSave ", saved.Caption);
		Engine.Frame ();
		// Once the game is saved, only the resume button is left on screen.
		Assert.Equal (new [] { "RESUME" }, Engine.Texts);
		Assert.True (Engine.Click ("RESUME"));
		Engine.Frame ();
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (1, Time.timeScale);
		Assert.True (pause.left.activeSelf && pause.joy.activeSelf);
		Assert.False (pause.enabled);
		Assert.Empty (Engine.Texts);

		Load ("menu");
		MenuScene.Build ();
		Engine.Frame ();
		Assert.True (Engine.Click ("LOAD"));
		Engine.Frame ();
		Assert.Equal ("menu", Application.loadedLevelName);
		Assert.Equal (new [] { saved.Caption, "START" }, Engine.Texts);
		Assert.True (Engine.Click (saved.Caption));
		Assert.Equal ("nivel 3", Application.loadedLevelName);

		Load ("menu");
		MenuScene.Build ();
		Engine.Frame ();
		// After NEW GAME, the LOAD list is expected to hold only START, so no saved caption
		// survives.
		Engine.Click ("NEW GAME");
		Load ("menu");
		MenuScene.Build ();
		Engine.Frame ();
		Engine.Click ("LOAD");
		Engine.Frame ();
		Assert.Equal (new [] { "START" }, Engine.Texts);
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void GuardarSavesGuardadoAsItsLevelStarts () {
		// The earlier "older" save must be gone once guardar runs, or Single() below fails.
		LevelSerializer.SaveGame ("older");
		Load ("nivel 4");
		new GameObject ("save").AddComponent<guardar> ();
		Engine.Frame ();
		LevelSerializer.SaveEntry saved = LevelSerializer.SavedGames [LevelSerializer.PlayerName].Single ();
		Assert.Equal ("Guardado", saved.Name);
		Assert.Equal ("nivel 4", saved.Level);
	}

	/// <summary>
	/// The left object starts inactive and the Blur starts disabled, so the test can see the prompt
	/// switch them on.
	/// </summary>
	static T Prompt<T> (GameObject host, out GameObject left, out Blur blur) where T : MonoBehaviour {
		T prompt = host.AddComponent<T> ();
		left = new GameObject ("left");
		left.SetActive (false);
		blur = new GameObject ("camera").AddComponent<Blur> ();
		blur.enabled = false;
		return prompt;
	}

	[Fact]
	public void ComprarPausesAndAsksInTheLastLanguageSentToIt () {
		comprar store = Prompt<comprar> (new GameObject ("store"), out GameObject left, out Blur blur);
		store.left = left;
		store.scritp = blur;
		store.joy = new GameObject ("joy");
		store.joy.SetActive (false);
		Engine.Frame ();
		// Spanish then English: the English texts asserted below show the later message wins.
		store.SendMessage ("Spanish");
		store.SendMessage ("English");
		store.SendMessage ("PickUpItem");
		Engine.Frame ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (left.activeSelf && store.joy.activeSelf && blur.enabled);
		Assert.Equal (new [] { "DO YOU LIKE TO BUY?", "YES", "NO" }, Engine.Texts);
		Assert.True (Engine.Click ("YES"));
		// Engine.Lines logs engine calls; YES is expected to open a link as its most recent call.
		Assert.StartsWith ("Application.OpenURL ", Engine.Lines.Last ());
		Assert.True (Engine.Click ("NO"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void PuertadeGas3AsksWhenThePlayerWalksIn () {
		GameObject trigger = LevelTests.Thing ("gas door", new Vector3 (5, 0, 0), trigger: true);
		puertadeGas3 gas = Prompt<puertadeGas3> (trigger, out GameObject left, out Blur blur);
		gas.left = left;
		gas.scritp = blur;
		gas.puerta = new GameObject ("puerta");
		gas.puerta1 = new GameObject ("puerta1");
		gas.puerta.AddComponent<Animation> ();
		gas.puerta1.AddComponent<Animation> ();
		GameObject player = LevelTests.Thing ("player", new Vector3 (0, 0, 0), "Player");
		Engine.Frame ();
		// The player at x=0 is away from the trigger at x=5, so nothing is asked until it moves
		// onto it.
		Assert.Empty (Engine.Texts);
		player.transform.position = new Vector3 (5, 0, 0);
		Engine.Frame ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (left.activeSelf && blur.enabled);
		Assert.Equal (new [] { "¿TE GUSTARIA SEGUIR?", "SI", "NO" }, Engine.Texts);
		Assert.True (Engine.Click ("NO"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("menu", Application.loadedLevelName);
	}
}
