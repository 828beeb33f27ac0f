/*
 * On the player's first entry, moves the botonArriba and botonCorrer objects to the posicion spot.
 * After tiempo seconds, Next loads the scene named loading 5.
 */
using System;
using UnityEngine;

[System.Serializable]
public class puertadeGas4 : MonoBehaviour {
	public GameObject botonArriba;
	public GameObject botonCorrer;
    public GameObject posicion;
	public float tiempo;	
	public bool entro;	
	// Initialization
	public void Start () {
		entro= true;
	
		}
	public void  OnTriggerEnter ( Collider col  ){
    if (col.tag == "Player" && entro){
		botonArriba.transform.position = posicion.transform.position;
		botonCorrer.transform.position = posicion.transform.position;
		Invoke("Next",tiempo);
		// Clearing entro stops a second entry from scheduling another load.
		entro= false;
		}
	}
public void Next () {
	Application.LoadLevel("loading 5");
	}	
}
