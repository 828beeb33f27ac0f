/*
 * Toggles casillero's animation on each PickUpItem and notifies paciente with "Door012" on the
 * abrirAnim branch and "Door011" on the other. Abrir and Cerrar force a state by cross-fading
 * without messaging paciente. abierto is set true in Start, so the first toggle takes the
 * abrirAnim branch.
 */
using UnityEngine;

[System.Serializable]
public class casillero2 : MonoBehaviour {
	public GameObject casillero;
	public string abrirAnim;
	public string cerrarAnim;
	public bool abierto;
	public AudioClip pickupSound;
	public AudioClip pickupSound1;
	public Transform myTransform;
	public GameObject paciente;
	/// <summary>
	/// Start also caches the transform that the sounds play at, so the methods below depend on it
	/// having run.
	/// </summary>
	public void  Start (){
		abierto = true;
		myTransform = this.transform;
	}
	public void  PickUpItem (){
		if ( abierto ) {
			this.casillero.animation.Play ( abrirAnim );
			if ( pickupSound ) AudioSource.PlayClipAtPoint ( pickupSound , myTransform.position , 0.75f );
			paciente.SendMessage ( "Door012" );
			abierto = false;
		}
		else  {
			this.casillero.animation.Play ( cerrarAnim );
			if ( pickupSound1 ) AudioSource.PlayClipAtPoint ( pickupSound1 , myTransform.position , 0.75f );
			paciente.SendMessage ( "Door011" );
			abierto = true;
		}
	}
	public void  Abrir (){
		abierto = false;
		if ( pickupSound ) AudioSource.PlayClipAtPoint ( pickupSound , myTransform.position , 0.75f );
		this.casillero.animation.CrossFade ( abrirAnim );
	}
	public void  Cerrar (){
		abierto = true;
		if ( pickupSound1 ) AudioSource.PlayClipAtPoint ( pickupSound1 , myTransform.position , 0.75f );
		this.casillero.animation.CrossFade ( cerrarAnim );
	}
}
