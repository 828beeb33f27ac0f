/*
 * PickUpItem plays a sound at sonido, activates the teclado and cubo objects, and destroys this
 * object so it acts only once.
 */
using System;
using UnityEngine;

[System.Serializable]
public class teclado1 : MonoBehaviour {
	public GameObject cubo;
	public GameObject teclado;
	public AudioClip pickupSound;
    public Transform sonido;
	
	 public void  PickUpItem () {
		if (pickupSound)
            AudioSource.PlayClipAtPoint(pickupSound, sonido.position, 0.75f );
		this.teclado.active=true;
		cubo.active=true;
		Destroy(gameObject);
		}
}
