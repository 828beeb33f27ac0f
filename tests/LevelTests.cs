using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The in-level jobs that rest on rays, triggers, touches, keys and the mouse.</summary>
public class LevelTests {
	public LevelTests () {
		Engine.Reset ();
	}

	/// <summary>
	/// The collider keeps its default unit size, so two Things overlap only while their centres are
	/// less than one unit apart on every axis: |dx| × 2 &lt; 1 + 1.
	/// </summary>
	internal static GameObject Thing (string name, Vector3 position, string tag = "Untagged", bool trigger = false) {
		GameObject go = new GameObject (name) { tag = tag };
		go.transform.position = position;
		go.AddComponent<Collider> ().isTrigger = trigger;
		return go;
	}

	internal static GameObject MainCamera () {
		GameObject cam = new GameObject ("camera") { tag = "MainCamera" };
		cam.AddComponent<Camera> ();
		return cam;
	}

	[Fact]
	public void UsablePCShowsTheButtonAndSendsPickUpItemOnlyForTheUsableTag () {
		MainCamera ();
		usablePC use = new GameObject ("player").AddComponent<usablePC> ();
		use.buton = new GameObject ("button").AddComponent<GUITexture> ();
		// 1 sets only bit 0, so only colliders on layer 0 can stop the ray.
		use.rayMask = 1;
		palanca2 usable = Thing ("lever", new Vector3 (0, 0, 3), "Usable").AddComponent<palanca2> ();
		Engine.Frame ();
		Assert.True (use.buton.gameObject.activeSelf);
		Engine.PressKey ("p");
		Engine.Frame ();
		Assert.True (usable.entro);

		// Moved from z 3 to z 7 the lever no longer brings up the button, so the reach the test
		// relies on ends somewhere between those distances.
		usable.transform.position = new Vector3 (0, 0, 7);
		Engine.Frame ();
		Assert.False (use.buton.gameObject.activeSelf);

		// The msm object at z 2 is nearer than the lever and so is the hit taken; its tag is not
		// Usable, so neither the button nor the pickup follows.
		palanca2 other = Thing ("other", new Vector3 (0, 0, 2), "msm").AddComponent<palanca2> ();
		Engine.Frame ();
		Engine.PressKey ("p");
		Engine.Frame ();
		Assert.False (use.buton.gameObject.activeSelf);
		Assert.False (other.entro);
	}

	[Fact]
	public void Puerta2OpensAndClosesInTurnWithSoundsAndTellsThePatient () {
		GameObject door = new GameObject ("door");
		door.AddComponent<Animation> ();
		AudioSource speaker = new GameObject ("speaker").AddComponent<AudioSource> ();
		speaker.gameObject.AddComponent<PlaySoundScript> ().cam = speaker.transform;
		AudioClip creak = new AudioClip ("creak", 1), slam = new AudioClip ("slam", 1);
		puerta2 puerta = new GameObject ("puerta2").AddComponent<puerta2> ();
		puerta.puerta = door;
		puerta.abrirAnim = "abrir";
		puerta.cerrarAnim = "cerrar";
		puerta.jumpSounds = new [] { creak };
		puerta.jumpSounds1 = new [] { slam };
		puerta.soundSystem = puerta.soundSystem1 = speaker;
		puerta.paciente = new GameObject ("paciente");
		Engine.Frame ();

		// The first PickUpItem opens with the creak and logs Door2; the second closes with the
		// slam and logs Door1.
		puerta.SendMessage ("PickUpItem");
		Assert.True (door.animation.IsPlaying ("abrir"));
		Assert.Equal (creak, Engine.Played.Last ());
		Assert.Equal ("SendMessage Door2 has no receiver!", Engine.Lines.Last ());
		puerta.SendMessage ("PickUpItem");
		Assert.True (door.animation.IsPlaying ("cerrar"));
		Assert.Equal (slam, Engine.Played.Last ());
		Assert.Equal ("SendMessage Door1 has no receiver!", Engine.Lines.Last ());
		// Sending Abrir and then Cerrar directly ends on the slam. The two pickups that follow
		// still end on a close, so the pickup toggle again starts with an open.
		puerta.SendMessage ("Abrir");
		puerta.SendMessage ("Cerrar");
		Assert.Equal (slam, Engine.Played.Last ());
		// With no closing clips the close still sends Door1 but plays nothing, so the last sound
		// stays the opening creak.
		puerta.jumpSounds1 = new AudioClip [0];
		puerta.SendMessage ("PickUpItem");
		puerta.SendMessage ("PickUpItem");
		Assert.Equal ("SendMessage Door1 has no receiver!", Engine.Lines.Last ());
		Assert.Equal (creak, Engine.Played.Last ());
	}

	[Fact]
	public void ATouchEndingOnTheDoorTogglesPuertachica () {
		MainCamera ();
		GameObject door = Thing ("door", new Vector3 (0, 0, 5));
		door.AddComponent<Animation> ();
		puertachica chica = new GameObject ("puertachica").AddComponent<puertachica> ();
		chica.anim = door;
		// The test treats (640, 360) as a point whose ray reaches the door at z 5 and (100, 360)
		// as one that misses it. A touch that only begins there does nothing; the toggle waits for
		// a touch that ends on the door.
		Engine.Touch (TouchPhase.Began, new Vector2 (640, 360));
		Engine.Frame ();
		Assert.False (chica.puerta);
		Engine.Touch (TouchPhase.Ended, new Vector2 (640, 360));
		Engine.Frame ();
		Assert.True (door.animation.IsPlaying ("abrirpuertachica"));
		// A touch ending off the door changes nothing, so the door still counts as open and the
		// next touch on it closes it.
		Engine.Touch (TouchPhase.Ended, new Vector2 (100, 360));
		Engine.Frame ();
		Assert.True (chica.puerta);
		Engine.Touch (TouchPhase.Ended, new Vector2 (640, 360));
		Engine.Frame ();
		Assert.True (door.animation.IsPlaying ("cerrarpuertachica"));
	}

	[Fact]
	public void ThePlayerWalkingIntoScreamerSpawnsTheGuardOnce () {
		GameObject trigger = Thing ("screamer", new Vector3 (10, 0, 0), trigger: true);
		screamer scare = trigger.AddComponent<screamer> ();
		scare.guardia = new GameObject ("guardia");
		scare.guardia.SetActive (false);
		scare.pos = new GameObject ("pos").transform;
		scare.pos.position = new Vector3 (20, 0, 0);
		scare.card = new GameObject ("card");
		scare.mano = new GameObject ("mano");
		scare.card.SetActive (false);
		scare.mano.SetActive (false);
		GameObject stranger = Thing ("box", new Vector3 (0, 0, 0), "Enemy");
		GameObject player = Thing ("player", new Vector3 (0, 0, 0), "Player");
		Engine.Frame ();

		// An object tagged Enemy inside the trigger does not set it off; only the Player tag does.
		stranger.transform.position = new Vector3 (10, 0, 0);
		Engine.Frame ();
		Assert.False (scare.card.activeSelf);
		player.transform.position = new Vector3 (10, 0, 0);
		Engine.Frame ();
		Engine.Frame ();
		// Single fails unless exactly one guard clone exists, and it must stand at pos, x 20. The
		// trigger object is destroyed, so it cannot fire again.
		GameObject guard = Engine.Objects.Single (o => o.name == "guardia(Clone)");
		Assert.Equal (20, guard.transform.position.x);
		Assert.True (scare.card.activeSelf && scare.mano.activeSelf);
		Assert.False (trigger);
	}

	[Fact]
	public void TheGuardRunsToTheChairAndIsGoneAfterSixSeconds () {
		Thing ("silla", new Vector3 (0, 0, 10), "silla");
		GameObject guard = new GameObject ("guardia");
		guard.AddComponent<Animation> ();
		correr run = guard.AddComponent<correr> ();
		run.guardia = guard;
		run.animRun = "run";
		run.nav = guard.AddComponent<NavMeshAgent> ();
		Engine.Run (2);
		// After 2 s the guard is about 8 units along toward the chair at z 10, about 4 units a
		// second.
		Assert.InRange (guard.transform.position.z, 7.5f, 8.5f);
		Assert.True (guard.animation.IsPlaying ("run"));
		Engine.Run (3.9f);
		// At 5.9 s the guard still exists, and by 6.1 s it has been destroyed.
		Assert.True (guard);
		Engine.Run (0.2f);
		Assert.False (guard);
	}

	[Fact]
	public void LevelsLoadWhenTheirTimeHasCome () {
		// One second passes before the loader is made, and it still waits its full suma of 2 s, so
		// its count starts with the component, not with the clock.
		Engine.Run (1);
		siguiente loading = new GameObject ("loading").AddComponent<siguiente> ();
		loading.suma = 2;
		Engine.Run (1.9f);
		Assert.Equal ("", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal ("nivel 2", Application.loadedLevelName);
		Assert.False (loading);

		GameObject trigger = Thing ("gas door", new Vector3 (5, 0, 0), trigger: true);
		puertadeGas1 gasDoor = trigger.AddComponent<puertadeGas1> ();
		gasDoor.puerta = new GameObject ("puerta");
		gasDoor.puerta1 = new GameObject ("puerta1");
		gasDoor.puerta.AddComponent<Animation> ();
		gasDoor.puerta1.AddComponent<Animation> ();
		gasDoor.tiempo = 1;
		GameObject player = Thing ("player", new Vector3 (0, 0, 0), "Player");
		Engine.Frame ();
		player.transform.position = new Vector3 (5, 0, 0);
		Engine.Frame ();
		player.transform.position = new Vector3 (0, 0, 0);
		Engine.Frame ();
		player.transform.position = new Vector3 (5, 0, 0);
		// The player enters, leaves and enters again. Between 0.9 and 1.1 s after the second entry
		// the level changes, and the single log line shows it loaded once.
		Engine.Run (0.9f);
		Assert.Equal ("nivel 2", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal ("loading 1", Application.loadedLevelName);
		Assert.Single (Engine.Lines, l => l == "Loaded level loading 1");
	}

	[Fact]
	public void TheGunSwaysAgainstTheMouseWithinItsClampsAndComesBack () {
		GunMovement gun = new GameObject ("gun").AddComponent<GunMovement> ();
		gun.transform.position = new Vector3 (1, 1, 1);
		Engine.Frame ();
		// Steady input for 120 frames holds the gun at its clamps: 0.07 against the mouse on x and
		// y and 5 degrees of tilt, so x is 1 - 0.07 = 0.93 and y is 1.07.
		for (int i = 0; i < 120; i++) {
			Engine.SetAxis ("Mouse X", 5);
			Engine.SetAxis ("Mouse Y", -5);
			Engine.Frame ();
		}
		Assert.Equal (1 - 0.07f, gun.transform.localPosition.x, 3);
		Assert.Equal (1 + 0.07f, gun.transform.localPosition.y, 3);
		Assert.Equal (1, gun.transform.localPosition.z, 5);
		Vector3 tilt = gun.transform.localRotation.eulerAngles;
		Assert.Equal (5, tilt.x, 2);
		Assert.Equal (5, tilt.y, 2);
		// Euler angles come back from 0 to 360, so a roll of -5 degrees reads as 355.
		Assert.Equal (360 - 5, tilt.z, 2);
		// With no axis set for 3 s, position returns to (1, 1) and rotation to rest; a w of 1 is
		// the identity rotation.
		Engine.Run (3);
		Assert.Equal (1, gun.transform.localPosition.x, 3);
		Assert.Equal (1, gun.transform.localPosition.y, 3);
		Assert.Equal (1, gun.transform.localRotation.w, 4);
	}

	[Fact]
	public void AKeyOpensItsDoorAfterTiempoEvenThoughItDisablesItself () {
		GameObject door = new GameObject ("door"), door1 = new GameObject ("door1");
		door1.SetActive (false);
		DoorLlave other = new GameObject ("other key").AddComponent<DoorLlave> ();
		DoorLlave key = new GameObject ("key").AddComponent<DoorLlave> ();
		key.door = door;
		key.door1 = door1;
		key.comando = other;
		key.tiempo = 1;
		Engine.Frame ();
		key.SendMessage ("PickUpItem");
		Engine.Frame ();
		// The key disables itself and destroys the other key at once, yet the door swap still
		// comes between 0.9 and 1.1 s later.
		Assert.False (key.enabled);
		Assert.False (other);
		Engine.Run (0.9f);
		Assert.False (door1.activeSelf);
		Engine.Run (0.2f);
		Assert.True (door1.activeSelf);
		Assert.False (door);
	}

	[Fact]
	public void KnockingRepeatsForSumarSecondsThenTheLastSoundPlaysOnce () {
		GameObject door = new GameObject ("door");
		door.AddComponent<Animation> ();
		puerta9 knock = new GameObject ("puerta9").AddComponent<puerta9> ();
		knock.puerta = door;
		knock.golpear = "golpear";
		knock.golpearSound = new [] { new AudioClip ("knock", 0.2f) };
		knock.audioStepLength = 0.5f;
		knock.sumar = 2;
		knock.pickupSound = new AudioClip ("silence", 1);
		knock.myTransform = knock.transform;
		Engine.Frame ();
		// The knock animation's wrap mode is set to Once within the first frame.
		Assert.Equal (WrapMode.Once, door.animation ["golpear"].wrapMode);
		knock.SendMessage ("Abrir");
		Assert.True (door.animation.IsPlaying ("golpear"));
		// Knocks every audioStepLength 0.5 s for sumar 2 s give 2 / 0.5 = 4 knocks, after which
		// the silence clip plays once.
		Engine.Run (4);
		Assert.Equal (4, Engine.Played.Count (c => c.name == "knock"));
		Assert.Equal (1, Engine.Played.Count (c => c.name == "silence"));
		// Nothing named One shot audio remains in the scene after the 4 s.
		Assert.DoesNotContain (Engine.Objects, o => o.name == "One shot audio");
	}

	[Fact]
	public void AClickOnTheDoorButtonWithinReachAndSightTogglesIt () {
		Thing ("player", new Vector3 (0, 0, 0), "Player");
		GameObject cam = MainCamera ();
		// The camera is at y 1, level with the button 3 units ahead at (0, 1, 3), so a click at
		// the screen point the test uses reaches it.
		cam.transform.position = new Vector3 (0, 1, 0);
		GameObject button = Thing ("puerta", new Vector3 (0, 1, 3));
		c door = cam.AddComponent<c> ();
		door.doorObj = new GameObject ("door");
		door.doorObj.AddComponent<Animation> ();
		door.buttonTransform = button.transform;
		Engine.Frame ();
		Engine.MouseButtonDown (new Vector3 (640, 360, 0));
		Engine.Frame ();
		Assert.True (door.doorObj.animation.IsPlaying ("abrir"));
		// Turned 40 degrees, the camera no longer faces the button, so this click must leave the
		// door open.
		cam.transform.rotation = Quaternion.Euler (0, 40, 0);
		Engine.MouseButtonDown (new Vector3 (640, 360, 0));
		Engine.Frame ();
		Assert.True (door.isOpen);
		cam.transform.rotation = Quaternion.Euler (0, 0, 0);
		Engine.MouseButtonDown (new Vector3 (640, 360, 0));
		Engine.Frame ();
		// Facing the button again, the next click closes the door.
		Assert.True (door.doorObj.animation.IsPlaying ("cerrar"));
	}

	[Fact]
	public void CuboPuertaClosesTheDoorOnceAfterTiempo () {
		GameObject locker = new GameObject ("locker");
		locker.AddComponent<Animation> ();
		casillero door = new GameObject ("casillero").AddComponent<casillero> ();
		door.ava = locker;
		door.cerrarAnim = "cerrar";
		cuboPuerta cubo = new GameObject ("cubo").AddComponent<cuboPuerta> ();
		cubo.puerta = door.gameObject;
		cubo.tiempo = 1;
		Engine.Run (0.9f);
		Assert.False (locker.animation.IsPlaying ("cerrar"));
		Engine.Run (0.2f);
		// The close comes between 0.9 and 1.1 s, and the cubo component then destroys itself.
		Assert.True (locker.animation.IsPlaying ("cerrar"));
		Assert.False (cubo);
		// With cubo gone, an abrir started by hand keeps playing for 2 s, so the close happened
		// only once.
		locker.animation.Play ("abrir");
		Engine.Run (2);
		Assert.True (locker.animation.IsPlaying ("abrir"));
	}

	[Fact]
	public void ThePatientScreamsForTwoSecondsThenIdles () {
		GameObject patient = new GameObject ("paciente");
		patient.AddComponent<Animation> ();
		scary scare = new GameObject ("scary").AddComponent<scary> ();
		scare.paciente = patient;
		scare.animScary = "grito";
		scare.animIdle = "idle";
		Engine.Run (1.9f);
		Assert.True (patient.animation.IsPlaying ("grito"));
		// The idle clip is already set to loop while the scream is still playing.
		Assert.Equal (WrapMode.Loop, patient.animation ["idle"].wrapMode);
		Engine.Run (0.2f);
		Assert.True (patient.animation.IsPlaying ("idle"));
	}

	[Fact]
	public void ThePlayersControlsPushClimbKeepScaleAndParkTheButtons () {
		GameObject player = Thing ("player", new Vector3 (0, 0, 0), "Player");
		player.AddComponent<empujar> ().potencia = 10;
		animacion climb = player.AddComponent<animacion> ();
		climb.animator = player.AddComponent<Animator> ();
		GameObject crate = Thing ("crate", new Vector3 (1, 0, 0));
		Rigidbody body = crate.AddComponent<Rigidbody> ();
		body.mass = 2;
		var hit = new ControllerColliderHit { collider = crate.GetComponent<Collider> (), moveDirection = new Vector3 (1, 1, 0) };
		player.SendMessage ("OnControllerColliderHit", hit);
		// Without the e key held, the hit leaves the crate still.
		Assert.Equal (0, body.velocity.x);
		Engine.PressKey ("e");
		player.SendMessage ("OnControllerColliderHit", hit);
		// The y of the move direction is dropped, and the crate's x velocity comes out as 5 with
		// potencia 10 on mass 2.
		Assert.Equal (new Vector3 (5, 0, 0), body.velocity);

		Engine.PressKey ("p");
		Engine.Frame ();
		// Pressing p sets trepa; escalar sets the animator's trepar flag, and the next frame
		// clears trepa.
		Assert.True (climb.trepa);
		climb.SendMessage ("escalar");
		Assert.True (climb.animator.GetBool ("trepar"));
		Engine.Frame ();
		Assert.False (climb.trepa);

		controldetamaño size = new GameObject ("size").AddComponent<controldetamaño> ();
		size.esqueleto = new GameObject ("esqueleto");
		size.esqueleto.transform.localScale = new Vector3 (2, 3, 4);
		joy stick = new GameObject ("joy").AddComponent<joy> ();
		stick.aud = new GameObject ("aud");
		stick.aud.SetActive (false);
		stick.tiempo = 1;
		botones park = Thing ("park", new Vector3 (0, 0, 5), trigger: true).AddComponent<botones> ();
		park.botonParar = new GameObject ("parar");
		park.botonCorrer = new GameObject ("correr");
		park.botonSaltar = new GameObject ("saltar");
		park.botonSaltar.transform.position = new Vector3 (3, 3, 3);
		player.transform.position = new Vector3 (0, 0, 5);
		Engine.Run (0.9f);
		Assert.Equal (Vector3.one, size.esqueleto.transform.localScale);
		// While the player stands in the park trigger at z 5, the jump button is moved to the
		// origin. Within 1 s, size has reset the skeleton's scale to one, and aud is still off.
		Assert.Equal (Vector3.zero, park.botonSaltar.transform.position);
		Assert.False (stick.aud.activeSelf);
		player.transform.position = new Vector3 (0, 0, 0);
		Engine.Run (0.2f);
		// After 1.1 s the joy object has turned aud on. Once the player leaves the trigger, the
		// jump button goes to a fixed position, not back to its earlier (3, 3, 3).
		Assert.True (stick.aud.activeSelf);
		Assert.Equal (new Vector3 (0.9402894f, 0.5946999f, -0.6012897f), park.botonSaltar.transform.position);
	}
}
