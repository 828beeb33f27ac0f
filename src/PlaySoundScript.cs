/*
 * Receives PlaySound messages and plays the passed clip once at cam's position.
 */
using UnityEngine;

public class PlaySoundScript : MonoBehaviour {
	public  Transform  cam;
	
	public  void PlaySound (AudioClip curSound){
		AudioSource.PlayClipAtPoint(curSound, cam.position);
	}
}
