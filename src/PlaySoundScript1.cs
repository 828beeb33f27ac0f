/*
 * Receives PlaySound with an animation clip and plays it on can, by name.
 */
using UnityEngine;

public class PlaySoundScript1 : MonoBehaviour {
	public  Animation can;
	
	public  void PlaySound (AnimationClip curSound){
		can.animation.Play(curSound.name);
	}
}
