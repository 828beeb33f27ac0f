/*
 * Activates aud after tiempo seconds; Update schedules another Invoke every frame.
 */
using UnityEngine;

public class joy : MonoBehaviour {
	public GameObject aud;
	public float tiempo;
	
	void Update () {
		Invoke("joystick",tiempo);
	}
	
	void joystick ()
	{
		aud.active=true;
	}
}
