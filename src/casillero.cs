/*
 * Toggles an animated object between two animations on each PickUpItem, plays a matching sound and
 * sends paciente "Busca1" or "Busca". Abrir and Cerrar set the state directly with a cross-fade
 * and a quieter sound, and they send no message.
 */
using UnityEngine;

[System.Serializable]
public class casillero : MonoBehaviour {
	public GameObject ava;
	public string abrirAnim;
	public string cerrarAnim;
	public bool abierto;
	public AudioClip pickupSound;
	public AudioClip pickupSound1;
	public Transform myTransform;
	public GameObject paciente;
	public void  Start (){
		// When abierto is true, the next PickUpItem plays abrirAnim and sets it to false.
		abierto = true;
		myTransform = this.transform;
	}
	public void  PickUpItem (){
		if ( abierto ) {
			ava.animation.Play ( abrirAnim );
			// A missing clip fails this check, so the sound is skipped.
			if ( pickupSound ) AudioSource.PlayClipAtPoint ( pickupSound , myTransform.position , 0.85f );
			paciente.SendMessage ( "Busca1" );
			abierto = false;
		}
		else  {
			ava.animation.Play ( cerrarAnim );
			if ( pickupSound1 ) AudioSource.PlayClipAtPoint ( pickupSound1 , myTransform.position , 0.85f );
			paciente.SendMessage ( "Busca" );
			abierto = true;
		}
	}
	public void  Abrir (){
		abierto = false;
		if ( pickupSound ) AudioSource.PlayClipAtPoint ( pickupSound , myTransform.position , 0.75f );
		ava.animation.CrossFade ( abrirAnim );
	}
	public void  Cerrar (){
		abierto = true;
		if ( pickupSound1 ) AudioSource.PlayClipAtPoint ( pickupSound1 , myTransform.position , 0.75f );
		ava.animation.CrossFade ( cerrarAnim );
	}
}
