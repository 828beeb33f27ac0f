/*
 * On the player's first entry, plays the open animations on two doors and a sound. After tiempo
 * seconds, Next loads the scene named loading 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class puertadeGas1 : MonoBehaviour {
	public GameObject puerta;
	public string animAbrir;
	public GameObject puerta1;
	public string animOpen;
	public AudioClip pickupSound;
    public Transform myTransform;
	public float tiempo;
	public bool entro;
	// Initialization
	public void Start () {
		myTransform = transform;
		entro= true;
	
		}
public void  OnTriggerEnter ( Collider col  ){
    if (col.tag == "Player" && entro){
		this.puerta.animation.Play(animAbrir);
		this.puerta1.animation.Play(animOpen);
		if (pickupSound)
            	AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.75f);
		// Invoke calls Next by name after tiempo seconds. entro is cleared below, which stops
		// later entries from queuing more loads.
		Invoke("Next",tiempo);
		entro= false;
		}
	}
public void Next () {
	Application.LoadLevel("loading 1");
	}	
}
