/*
 * Flips casillero between abrirAnim and cerrarAnim on each PickUpItem and plays the matching
 * sound. abierto starts true, so the first call plays abrirAnim, and each call inverts the flag.
 */
using UnityEngine;

[System.Serializable]
public class casillero1 : MonoBehaviour {
	public GameObject casillero;
	public string abrirAnim;
	public string cerrarAnim;
	public bool abierto;
	public AudioClip pickupSound;
	public AudioClip pickupSound1;
	public Transform myTransform;
	public void  Start (){
		abierto = true;
		myTransform = this.transform;
	}
	public void  PickUpItem (){
		if ( abierto ) {
			this.casillero.animation.Play ( abrirAnim );
			if ( pickupSound ) AudioSource.PlayClipAtPoint ( pickupSound , myTransform.position , 0.75f );
			abierto = false;
		}
		else  {
			this.casillero.animation.Play ( cerrarAnim );
			if ( pickupSound1 ) AudioSource.PlayClipAtPoint ( pickupSound1 , myTransform.position , 0.75f );
			abierto = true;
		}
	}
}
