/*
 * Runs a two-stage event when PickUpItem is started as a coroutine. First it lowers this object to
 * lejos's height, plays a sound, switches off luces and activates enemigo and auq while mensaje
 * shows for 3 seconds. Then it shows mensaje1. Spanish or English must run first to fill both
 * texts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class teclado : MonoBehaviour {
	public GameObject enemigo;
	string mensaje ;
	string mensaje1 ;
    public GUIStyle boton;
	public GameObject auq;
	public float tiempo;
	public bool msm;
	public bool msm1;
	public AudioClip pickupSound;
    public Transform myTransform;
    public Transform sonido;
	public Transform lejos;
	public GameObject luces;
	// Initialization
	public void Start () {
		msm =false;
		msm1 = false;
		myTransform = transform;
	}
	
	public void  OnGUI () {
	if (msm)	
   GUI.Label (new Rect ((Screen.width-300)/2,(Screen.height-200)/2,300,50),this.mensaje,boton);
	if (msm1)
	GUI.Label (new Rect ((Screen.width-300)/2,(Screen.height-200)/2,300,50),mensaje1,boton);
    	}
		
		 public IEnumerator  PickUpItem (){
		// Only y changes while x and z stay: for example, (2, 1, 5) with lejos at y -50 becomes
		// (2, -50, 5).
		Vector3 v = myTransform.position;
v.y = lejos.position.y;
myTransform.position = v;
		if (pickupSound)
            	AudioSource.PlayClipAtPoint(pickupSound, sonido.position, 0.75f);
		luces.active= false;
		msm = true;
		enemigo.active=true;
		auq.active= true;
	yield return new WaitForSeconds(3f);
	msm=false;
	msm1 =true;
	// The delayed Destroy keeps mensaje1 on screen for tiempo seconds. OnGUI stops once the object
	// is gone.
	Destroy(gameObject,tiempo);
	 
		}
		public void  Spanish () {
			this.mensaje = "DEVUELVE LA ELECTRICIDAD";
			this.mensaje1 = "ESCONDETE EN EL CASILLERO";
				}
		public void  English () {
			this.mensaje ="RETURNS THE ELECTRICITY";
			this.mensaje1 = "HIDE IN THE LOCKER";
		}
}
