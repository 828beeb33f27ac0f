using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Language, hints, lockers, pickups, the camera battery and sounds.</summary>
public class GameTests {
	public GameTests () {
		Engine.Reset ();
	}

	/// <summary>
	/// Counts exact matches in the engine log. A message that no object handles appears there as
	/// its own line, which lets the battery test count how often each message went out.
	/// </summary>
	static int Count (string line) { return Engine.Lines.Count (l => l == line); }

	[Fact]
	public void TheLanguageCarriesIntoTheNextLevel () {
		// The menu is where the language is picked, so the choice is made before the level load,
		// and the rest of the test checks that it survives.
		mainmenu menu = MenuScene.Build ();
		Engine.Frame ();
		menu.idioma.SendMessage ("Esp");
		Application.LoadLevel ("nivel1");
		Engine.Frame ();
		ControlIdioma control = GameObject.FindWithTag ("Idioma").GetComponent<ControlIdioma> ();
		DoorMsm hint = GameObject.FindWithTag ("msm").GetComponent<DoorMsm> ();
		// Ten seconds keeps the hint up through the 0.1 s run after the switch, so the last check
		// sees the same hint redrawn in English rather than an empty screen.
		hint.tiempo = 10;
		Engine.Run (0.1f);
		// Spanish was picked in the menu, so once the new level runs its language control shows
		// esp and hides eng.
		Assert.True (control.esp.activeSelf);
		Assert.False (control.eng.activeSelf);
		hint.SendMessage ("PickUpItem");
		Engine.Frame ();
		Assert.Equal (new [] { "NECESITAS UNA LLAVE" }, Engine.Texts);
		// Single also fails unless exactly one object with a Language component is in the scene
		// after the load.
		Engine.Objects.Single (o => o.GetComponent<Language> () != null).SendMessage ("Eng");
		Engine.Run (0.1f);
		Assert.True (control.eng.activeSelf);
		Assert.Equal (new [] { "FIND THE KEY" }, Engine.Texts);
	}

	[Fact]
	public void DoorMsmShowsItsHintForTiempoSeconds () {
		LevelTests.MainCamera ();
		usablePC use = new GameObject ("player").AddComponent<usablePC> ();
		use.buton = new GameObject ("button").AddComponent<GUITexture> ();
		// -1 sets every layer bit, so the door's layer cannot keep it off the ray.
		use.rayMask = -1;
		DoorMsm door = LevelTests.Thing ("door", new Vector3 (0, 0, 2), "Usable").AddComponent<DoorMsm> ();
		door.tiempo = 2;
		door.English ();
		Engine.Frame ();
		Engine.PressKey ("p");
		Engine.Frame ();
		Assert.Equal (new [] { "FIND THE KEY" }, Engine.Texts);
		// 1.9 s is still under tiempo 2, so the hint stays up; the next 0.2 s takes it to 2.1 s,
		// past the limit, and the text is gone.
		Engine.Run (1.9f);
		Assert.Equal (new [] { "FIND THE KEY" }, Engine.Texts);
		Engine.Run (0.2f);
		Assert.Empty (Engine.Texts);
	}

	[Fact]
	public void MensajeSwapsTheValvesOnceAndShowsWhileThePlayerIsInside () {
		mensaje gasHint = LevelTests.Thing ("mensaje", new Vector3 (5, 0, 0), trigger: true).AddComponent<mensaje> ();
		gasHint.valve = new GameObject ("valve");
		gasHint.valve1 = new GameObject ("valve1");
		gasHint.valvula = new GameObject ("valvula");
		gasHint.valvula1 = new GameObject ("valvula1");
		gasHint.enemigo = new GameObject ("enemigo");
		gasHint.gas = new GameObject ("gas");
		gasHint.enemigo.SetActive (false);
		gasHint.gas.SetActive (false);
		gasHint.English ();
		// At x 0 the player is five units from the trigger and outside it; moving it to x 5 puts
		// it on the trigger's centre.
		GameObject player = LevelTests.Thing ("player", new Vector3 (0, 0, 0), "Player");
		Engine.Frame ();
		// The valve starts active when created, so this shows the script hides it within the first
		// frame, before the player enters.
		Assert.False (gasHint.valve.activeSelf);
		player.transform.position = new Vector3 (5, 0, 0);
		Engine.Frame ();
		// On the first entry the hidden set comes on, enemy and gas included, while valvula and
		// valvula1 go off.
		Assert.True (gasHint.valve.activeSelf && gasHint.valve1.activeSelf && gasHint.enemigo.activeSelf && gasHint.gas.activeSelf);
		Assert.False (gasHint.valvula.activeSelf || gasHint.valvula1.activeSelf);
		Assert.Equal (new [] { "CLOSE GAS TANKS" }, Engine.Texts);
		player.transform.position = new Vector3 (0, 0, 0);
		Engine.Frame ();
		Assert.Empty (Engine.Texts);
		// The enemy is switched off by hand before the second entry. It stays off while the hint
		// shows again, which proves the swap happens only on the first entry.
		gasHint.enemigo.SetActive (false);
		player.transform.position = new Vector3 (5, 0, 0);
		Engine.Frame ();
		Assert.Equal (new [] { "CLOSE GAS TANKS" }, Engine.Texts);
		Assert.False (gasHint.enemigo.activeSelf);
	}

	[Fact]
	public void LockersOpenAndShutInTurnAndBreathingPlaysAtMostEveryTiempo () {
		GameObject locker = new GameObject ("locker");
		locker.AddComponent<Animation> ();
		casillero casi = new GameObject ("casillero").AddComponent<casillero> ();
		casi.ava = locker;
		casi.abrirAnim = "abrir";
		casi.cerrarAnim = "cerrar";
		casi.paciente = new GameObject ("paciente");
		// The first PickUpItem opens and the second closes, checked by which animation is playing
		// after each.
		Engine.Frame ();
		casi.SendMessage ("PickUpItem");
		Assert.True (locker.animation.IsPlaying ("abrir"));
		// No object here handles Busca1, so the send is visible only as this log line: opening
		// sends Busca1 and closing sends Busca.
		Assert.Equal ("SendMessage Busca1 has no receiver!", Engine.Lines.Last ());
		casi.SendMessage ("PickUpItem");
		Assert.True (locker.animation.IsPlaying ("cerrar"));
		Assert.Equal ("SendMessage Busca has no receiver!", Engine.Lines.Last ());

		GameObject player = LevelTests.Thing ("player", new Vector3 (0, 0, 0), "Player");
		AudioClip[] breaths = { new AudioClip ("breath", 0.5f), new AudioClip ("gasp", 0.5f) };
		player.AddComponent<respirar> ().walkSound = breaths;
		// The trigger sits on the player's own position, so the player is inside from the first
		// frame.
		casillerosresp inside = LevelTests.Thing ("inside", new Vector3 (0, 0, 0), trigger: true).AddComponent<casillerosresp> ();
		inside.jugador = player;
		inside.tiempo = 1;
		// By 0.5 s one breath has played and by 1.5 s a second, with tiempo 1 spacing them. Moved
		// to x 9 the player is out of the trigger, and in 3 more seconds nothing plays.
		Engine.Run (0.5f);
		Assert.Single (Engine.Played);
		Assert.Contains (Engine.Played [0], breaths);
		Engine.Run (1);
		Assert.Equal (2, Engine.Played.Count);
		player.transform.position = new Vector3 (9, 0, 0);
		Engine.Run (3);
		Assert.Equal (2, Engine.Played.Count);
	}

	[Fact]
	public void PickupsCountAndTwoOpenTheDoorsOnce () {
		GameObject player = new GameObject ("player");
		count counter = player.AddComponent<count> ();
		counter.puerta = new GameObject ("puerta");
		counter.puerta1 = new GameObject ("puerta1");
		counter.puerta.SetActive (false);
		counter.puerta1.SetActive (false);
		counter.door = new GameObject ("door");
		counter.door1 = new GameObject ("door1");
		documentos paper = new GameObject ("documentos").AddComponent<documentos> ();
		paper.jugador = player;
		paper.docEsp = new GameObject ("docEsp");
		paper.docIng = new GameObject ("docIng");
		paper.boton = new GameObject ("boton");
		paper.docEsp.SetActive (false);
		paper.docIng.SetActive (false);
		paper.boton.SetActive (false);
		usb stick = new GameObject ("usb").AddComponent<usb> ();
		stick.jugador = player;
		Engine.Frame ();
		// English picks docIng over docEsp, as the checks after the pickup show.
		paper.SendMessage ("English");
		paper.SendMessage ("PickUpItem");
		Engine.Frame ();
		Assert.True (paper.docIng.activeSelf && paper.boton.activeSelf);
		Assert.False (paper.docEsp.activeSelf);
		// A destroyed object converts to false, so this checks that the paper removed itself after
		// being picked up.
		Assert.False (paper);
		// One pickup gives cantidad 1, which is not enough, so the doors stay hidden.
		Assert.Equal (1, counter.cantidad);
		Assert.False (counter.puerta.activeSelf);
		stick.SendMessage ("PickUpItem");
		Engine.Frame ();
		Assert.True (counter.puerta.activeSelf && counter.puerta1.activeSelf);
		// The second pickup reaches two: the puerta pair appears, and door, door1 and the count
		// component itself are destroyed.
		Assert.False (counter.door || counter.door1 || counter);
		// With the count component gone, nothing turns the door back on, which is the once in the
		// test name.
		counter.puerta.SetActive (false);
		Engine.Frame ();
		Assert.False (counter.puerta.activeSelf);
	}

	[Fact]
	public void PickingUpTheCameraSwapsCamRecar1AndDoorForNightRecarAndDoor1 () {
		recogercam pickup = new GameObject ("recogercam").AddComponent<recogercam> ();
		GameObject[] shown = { pickup.cam = new GameObject ("cam"), pickup.recar1 = new GameObject ("recar1"), pickup.door = new GameObject ("door") };
		GameObject[] hidden = { pickup.night = new GameObject ("night"), pickup.recar = new GameObject ("recar"), pickup.door1 = new GameObject ("door1") };
		foreach (GameObject go in hidden)
			go.SetActive (false);
		Engine.Frame ();
		pickup.SendMessage ("PickUpItem");
		Engine.Frame ();
		// Each of the three hidden objects must still exist and now be active, while every shown
		// one and the pickup itself must be destroyed.
		Assert.All (hidden, go => Assert.True (go && go.activeSelf));
		Assert.All (shown, go => Assert.False (go));
		Assert.False (pickup);
	}

	[Fact]
	public void TheCameraBatteryDrainsFlickersEmptiesAndRefills () {
		camBatery battery = new GameObject ("battery").AddComponent<camBatery> ();
		battery.cam = new GameObject ("cam");
		battery.maxBatteryLife = 10;
		battery.flickerStart = 5;
		battery.flickerSpeed = 0.5f;
		Engine.Run (4);
		// In 4 s the charge falls from 10 to about 6, one unit a second.
		Assert.InRange (battery.curBatteryLife, 5.9f, 6.1f);
		// While the charge is above flickerStart 5, Recibir never goes out. Recibir1 goes out 240
		// times in 4 s, 60 times a second.
		Assert.Equal (0, Count ("SendMessage Recibir has no receiver!"));
		Assert.Equal (240, Count ("SendMessage Recibir1 has no receiver!"));
		Engine.Control bar = Engine.Drawn.Single (c => c.kind == "Group");
		// The bar's width is the charge times 3.6, so about 6 units gives about 21.6.
		Assert.Equal (battery.curBatteryLife * 3.6f, bar.rect.width, 3);
		Assert.Equal (Color.white, bar.color);
		Engine.Run (4);
		// Between about 6 and about 2 the charge crosses flickerStart 5, so Recibir shows up on
		// some frames, more than none and fewer than 240.
		Assert.InRange (Count ("SendMessage Recibir has no receiver!"), 1, 239);
		Assert.Equal (Color.red, Engine.Drawn.Single (c => c.kind == "Group").color);
		Engine.Run (3);
		// 3 s more would take about 2 to about -1, so the exact 0 shows the charge stops at empty.
		Assert.Equal (0, battery.curBatteryLife);
		Engine.Lines.Clear ();
		Engine.Run (1);
		// Once empty, Recibir goes out 60 times a second and Recibir1 not at all.
		Assert.Equal (60, Count ("SendMessage Recibir has no receiver!"));
		Assert.Equal (0, Count ("SendMessage Recibir1 has no receiver!"));
		// Sumar takes the charge straight back to maxBatteryLife 10, checked with no frame run in
		// between.
		battery.SendMessage ("Sumar");
		Assert.Equal (10, battery.curBatteryLife);
	}

	[Fact]
	public void SoundPerFadesToSilenceAfterSound1 () {
		soundPer fade = new GameObject ("fade").AddComponent<soundPer> ();
		fade.sonido = fade.gameObject.AddComponent<AudioSource> ();
		fade.vol = 0.5f;
		Engine.Run (1);
		// Before Sound1 the volume holds at vol 0.5.
		Assert.Equal (0.5f, fade.sonido.volume);
		fade.SendMessage ("Sound1");
		Engine.Run (2);
		// Two seconds after Sound1 the volume is near 0.3, down 0.2, about 0.1 a second. Four more
		// seconds at that rate would reach -0.2, so the exact 0 shows the fade stops at silence
		// and clears suena.
		Assert.InRange (fade.sonido.volume, 0.29f, 0.31f);
		Engine.Run (4);
		Assert.Equal (0, fade.sonido.volume);
		Assert.False (fade.suena);
	}

	[Fact]
	public void TecladoTurnsTheLightsOffAndShowsItsTwoHintsInTurn () {
		teclado keypad = new GameObject ("teclado").AddComponent<teclado> ();
		keypad.enemigo = new GameObject ("enemigo");
		keypad.auq = new GameObject ("auq");
		keypad.luces = new GameObject ("luces");
		keypad.enemigo.SetActive (false);
		keypad.auq.SetActive (false);
		// sonido is the keypad's own transform, so its move to lejos shows up as the keypad
		// sitting at y -50.
		keypad.sonido = keypad.transform;
		keypad.lejos = new GameObject ("lejos").transform;
		keypad.lejos.position = new Vector3 (0, -50, 0);
		keypad.tiempo = 2;
		keypad.English ();
		Engine.Frame ();
		keypad.SendMessage ("PickUpItem");
		Assert.Equal (-50, keypad.transform.position.y);
		Assert.False (keypad.luces.activeSelf);
		Assert.True (keypad.enemigo.activeSelf && keypad.auq.activeSelf);
		// 2.9 s after the pickup the first hint is still up; at 3.1 s the second has replaced it,
		// and by 5.1 s the keypad component has been destroyed.
		Engine.Run (2.9f);
		Assert.Equal (new [] { "RETURNS THE ELECTRICITY" }, Engine.Texts);
		Engine.Run (0.2f);
		Assert.Equal (new [] { "HIDE IN THE LOCKER" }, Engine.Texts);
		Engine.Run (2);
		Assert.False (keypad);
	}

	[Fact]
	public void ThreePiecesOfEvidenceShowCuboAndATouchOnThePaperClosesTheDocuments () {
		recolectapru evidence = new GameObject ("evidence").AddComponent<recolectapru> ();
		evidence.cubo = new GameObject ("cubo");
		evidence.cubo.SetActive (false);
		evidence.mensaje = "ESCAPE";
		evidence.tiempo = 1;
		Engine.Frame ();
		for (int i = 0; i < 3; i++)
			evidence.SendMessage ("aumentar");
		Engine.Frame ();
		Assert.True (evidence.cubo.activeSelf);
		// Three aumentar calls reach 3/3, so cubo is shown along with the count line and mensaje.
		Assert.Equal (new [] { "EVIDENCE:3/3", "ESCAPE" }, Engine.Texts);
		Engine.Run (1.1f);
		// One second after the third piece the evidence component is destroyed, and cubo stays
		// active.
		Assert.False (evidence);
		Assert.True (evidence.cubo.activeSelf);

		close closer = new GameObject ("close").AddComponent<close> ();
		closer.doc = new GameObject ("doc");
		closer.doc1 = new GameObject ("doc1");
		closer.paper = new GameObject ("paper").AddComponent<GUITexture> ();
		// The paper covers x 100 to 300 and y 100 to 400, so a touch at (50, 150) misses it and
		// one at (150, 150) lands on it.
		closer.paper.pixelInset = new Rect (100, 100, 200, 300);
		Engine.Touch (TouchPhase.Began, new Vector2 (50, 150));
		Engine.Frame ();
		Assert.True (closer.doc);
		Engine.Touch (TouchPhase.Began, new Vector2 (150, 150));
		Engine.Frame ();
		Assert.False (closer.doc || closer.doc1 || closer);
	}

	[Fact]
	public void ATapTogglesTheLightAndTheCandleFlipsItsFrames () {
		LightControl lamp = new GameObject ("lamp").AddComponent<LightControl> ();
		lamp.luz = new GameObject ("luz");
		lamp.luz.SetActive (false);
		lamp.recargar = new GameObject ("recargar");
		lamp.ligh = new GameObject ("ligh").AddComponent<GUITexture> ();
		lamp.ligh.pixelInset = new Rect (0, 0, 100, 100);
		Engine.Frame ();
		// recargar starts active when created, so this shows the lamp hides it within the first
		// frame.
		Assert.False (lamp.recargar.activeSelf);
		Engine.Touch (TouchPhase.Began, new Vector2 (50, 50));
		Engine.Frame ();
		Assert.True (lamp.luz.activeSelf && lamp.recargar.activeSelf);
		Engine.Touch (TouchPhase.Began, new Vector2 (50, 50));
		Engine.Frame ();
		Assert.False (lamp.luz.activeSelf || lamp.recargar.activeSelf);

		// A second reset gives the candle part its own fresh start, as the constructor does for
		// each test.
		Engine.Reset ();
		new GameObject ("player") { tag = "Player" }.transform.position = new Vector3 (0, 0, -5);
		Candle candle = new GameObject ("candle").AddComponent<Candle> ();
		candle.flame = new GameObject ("flame");
		candle.flame.AddComponent<Renderer> ();
		candle.flameLight = candle.flame.AddComponent<Light> ();
		candle.flameLight.intensity = 0.5f;
		Engine.Frame (3.75f);
		Material flame = candle.flame.renderer.material;
		// A scale of 1/24 shows one frame of a 24-frame strip, and the offset of 13/24 selects the
		// frame at index 13.
		Assert.Equal (13f / 24, flame.GetTextureOffset ("_MainTex").x, 5);
		Assert.Equal (0, flame.GetTextureOffset ("_MainTex").y, 5);
		Assert.Equal (1f / 24, flame.GetTextureScale ("_MainTex").x, 5);
		// A forward z of -1 means the flame has turned toward the player standing at z -5.
		Assert.Equal (-1, candle.flame.transform.forward.z, 4);
		for (int i = 0; i < 100; i++)
			Engine.Frame ();
		// The light starts at 0.5, and after 100 more frames its intensity must lie between 0.7
		// and 1.
		Assert.InRange (candle.flameLight.intensity, 0.7f, 1);
	}
}
