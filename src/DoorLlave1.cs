/*
 * Works the same way as DoorLlave without the linked component: a single sound, then after tiempo
 * seconds door1 is activated and door is destroyed. PickUpItem must be started as a coroutine for
 * the wait to apply.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DoorLlave1 : MonoBehaviour {
	public GameObject door;
	public GameObject door1;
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
		if (sonido){
			 if (pickupSound)
            	AudioSource.PlayClipAtPoint(pickupSound, myTransform.position,0.75f);
			sonido=false;
			}
		// The coroutine keeps running after enabled is set to false, so the code after the wait
		// still executes.
		enabled= false;
		yield return new WaitForSeconds(tiempo);
		door1.active=true;
		Destroy(door);
		
		}
}
