/*
 * Plays a pickup sound once, waits tiempo seconds, then activates door1 and destroys door.
 * PickUpItem returns IEnumerator, so the wait only takes effect when another script starts it with
 * StartCoroutine.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DoorLlave : MonoBehaviour {
	public GameObject door;
	public GameObject door1;
	public DoorLlave comando;
	public float tiempo;
	public AudioClip pickupSound;
    public Transform myTransform;
	public bool sonido;
	// Initialization
	public void Start () {
		myTransform = transform;
		sonido=true;
	}
	 public IEnumerator  PickUpItem (){
		// Destroys the linked DoorLlave component. Unity removes it at the end of the frame, not
		// at once.
		Destroy(comando);
		if (sonido){
			 if (pickupSound)
            	AudioSource.PlayClipAtPoint(pickupSound, myTransform.position,0.75f);
			sonido=false;
			}
		// Disabling this component does not halt a running coroutine, so the wait and the door
		// swap still happen.
		enabled= false;
		yield return new WaitForSeconds(tiempo);
		door1.active=true;
		Destroy(door);
		
		}
}
