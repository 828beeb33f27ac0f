/*
 * Built the same way as DoorMsm, with a different message. PickUpItem, run as a coroutine, shows
 * mensaje for tiempo seconds and plays the sound. Spanish or English fills mensaje beforehand,
 * since it starts null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DoorMsm1 : MonoBehaviour {
    string mensaje ;
    public GUIStyle boton;
	public bool entro;
	public float tiempo;
	public AudioClip pickupSound;
    public Transform myTransform;
	// Initialization
	public void Start () {
		entro = false;
		myTransform = transform;
	
		}
	
	public void  OnGUI () {
	if (entro)	
   GUI.Label (new Rect ((Screen.width-300)/2,(Screen.height-200)/2,300,50),mensaje,boton);
    	}
		
		 public IEnumerator  PickUpItem (){
	entro = true;
	if (pickupSound)
            	AudioSource.PlayClipAtPoint(pickupSound, myTransform.position,0.75f);
	// The label stays up while entro is true, which lasts exactly the tiempo wait.
	yield return new WaitForSeconds(tiempo);
	entro=false;
	
	 
		}
		public void  Spanish () {
    mensaje = "NECESITAS UNA TARJETA DE ACCESO";
				}
		public void  English () {
    mensaje = "NEED A KEY CARD";
				}
}
