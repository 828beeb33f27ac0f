/*
 * Counts calls to Suma. Once the count reaches 2, it plays a sound, activates teclado1 and luces,
 * and destroys teclado and this counter.
 */
using System;
using UnityEngine;

[System.Serializable]
public class contador1 : MonoBehaviour {
	public int cantidad;
	public int sumar = 1;
	public GameObject teclado;
	public GameObject teclado1;
	public GameObject luces;
	public AudioClip pickupSound;
    public Transform sonido;
	
	 public void Start () {
		cantidad = 0;
		sumar = 1;
		
	}
	 public void Update () {
		// This is an exact equality check. Start resets sumar to 1, so the second Suma call
		// reaches 2, and Destroy(this) ends further checks after that frame.
		if (cantidad == 2){
		if (pickupSound)
            AudioSource.PlayClipAtPoint(pickupSound, sonido.position, 0.75f );
		teclado1.active= true;
		luces.active=true;
		Destroy(teclado);
		Destroy(this);
		
	
		}

	}
	public void  Suma () {
		cantidad += sumar;
		}


	
}
