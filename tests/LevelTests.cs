using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The in-level jobs that rest on rays, triggers, touches, keys and the mouse.</summary>
public class LevelTests {
	public LevelTests () {
		Engine.Reset ();
	}

	static GameObject Thing (string name, Vector3 position, string tag = "Untagged") {
		GameObject go = new GameObject (name) { tag = tag };
		go.transform.position = position;
		go.AddComponent<Collider> ();
		return go;
	}

	static GameObject MainCamera () {
		GameObject cam = new GameObject ("camera") { tag = "MainCamera" };
		cam.AddComponent<Camera> ();
		return cam;
	}

	[Fact]
	public void UsablePCShowsTheButtonAndSendsPickUpItemOnlyForTheUsableTag () {
		MainCamera ();
		usablePC use = new GameObject ("player").AddComponent<usablePC> ();
		use.buton = new GameObject ("button").AddComponent<GUITexture> ();
		use.rayMask = 1;
		palanca2 usable = Thing ("lever", new Vector3 (0, 0, 3), "Usable").AddComponent<palanca2> ();
		Engine.Frame ();
		Assert.True (use.buton.gameObject.activeSelf);
		Engine.PressKey ("p");
		Engine.Frame ();
		Assert.True (usable.entro);

		usable.transform.position = new Vector3 (0, 0, 7);
		Engine.Frame ();
		Assert.False (use.buton.gameObject.activeSelf);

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
		puerta.jumpSounds = new [] { slam, creak };
		puerta.jumpSounds1 = new [] { creak, slam };
		puerta.soundSystem = puerta.soundSystem1 = speaker;
		puerta.paciente = new GameObject ("paciente");
		Engine.Frame ();

		puerta.SendMessage ("PickUpItem");
		Assert.True (door.animation.IsPlaying ("abrir"));
		Assert.Equal (creak, Engine.Played.Last ());
		Assert.Equal ("SendMessage Door2 has no receiver!", Engine.Lines.Last ());
		puerta.SendMessage ("PickUpItem");
		Assert.True (door.animation.IsPlaying ("cerrar"));
		Assert.Equal (slam, Engine.Played.Last ());
		Assert.Equal ("SendMessage Door1 has no receiver!", Engine.Lines.Last ());
	}

	[Fact]
	public void ATouchEndingOnTheDoorTogglesPuertachica () {
		MainCamera ();
		GameObject door = Thing ("door", new Vector3 (0, 0, 5));
		door.AddComponent<Animation> ();
		puertachica chica = new GameObject ("puertachica").AddComponent<puertachica> ();
		chica.anim = door;
		Engine.Touch (TouchPhase.Began, new Vector2 (640, 360));
		Engine.Frame ();
		Assert.False (chica.puerta);
		Engine.Touch (TouchPhase.Ended, new Vector2 (640, 360));
		Engine.Frame ();
		Assert.True (door.animation.IsPlaying ("abrirpuertachica"));
		Engine.Touch (TouchPhase.Ended, new Vector2 (100, 360));
		Engine.Frame ();
		Assert.True (chica.puerta);
		Engine.Touch (TouchPhase.Ended, new Vector2 (640, 360));
		Engine.Frame ();
		Assert.True (door.animation.IsPlaying ("cerrarpuertachica"));
	}

	[Fact]
	public void ThePlayerWalkingIntoScreamerSpawnsTheGuardOnce () {
		GameObject trigger = Thing ("screamer", new Vector3 (10, 0, 0));
		trigger.GetComponent<Collider> ().isTrigger = true;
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

		stranger.transform.position = new Vector3 (10, 0, 0);
		Engine.Frame ();
		Assert.False (scare.card.activeSelf);
		player.transform.position = new Vector3 (10, 0, 0);
		Engine.Frame ();
		Engine.Frame ();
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
		Assert.InRange (guard.transform.position.z, 7.5f, 8.5f);
		Assert.True (guard.animation.IsPlaying ("run"));
		Engine.Run (3.9f);
		Assert.True (guard);
		Engine.Run (0.2f);
		Assert.False (guard);
	}

	[Fact]
	public void LevelsLoadWhenTheirTimeHasCome () {
		Engine.Run (1);
		siguiente loading = new GameObject ("loading").AddComponent<siguiente> ();
		loading.suma = 2;
		Engine.Run (1.9f);
		Assert.Equal ("", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal ("nivel 2", Application.loadedLevelName);
		Assert.False (loading);

		GameObject trigger = Thing ("gas door", new Vector3 (5, 0, 0));
		trigger.GetComponent<Collider> ().isTrigger = true;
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
		for (int i = 0; i < 120; i++) {
			Engine.SetAxis ("Mouse X", 5);
			Engine.SetAxis ("Mouse Y", -5);
			Engine.Frame ();
		}
		Assert.Equal (1 - 0.07f, gun.transform.localPosition.x, 3);
		Assert.Equal (1 + 0.07f, gun.transform.localPosition.y, 3);
		Assert.Equal (1, gun.transform.localPosition.z, 5);
		Engine.Run (3);
		Assert.Equal (1, gun.transform.localPosition.x, 3);
		Assert.Equal (1, gun.transform.localPosition.y, 3);
	}
}
