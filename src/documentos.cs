/*
 * Pickup handler that plays a sound, sends jugador "Suma" and shows the document and button for
 * the chosen language before destroying itself. Spanish and English only set flags, so they must
 * run before PickUpItem.
 */
using UnityEngine;

[System.Serializable]
public class documentos : MonoBehaviour {
	public GameObject docEsp;
	public GameObject docIng;
	public Transform myTransform;
	public AudioClip pickupSound;
	public bool ingles;
	public bool espanol;
	public GameObject boton;
	public GameObject jugador;
	public void  Start (){
	}
	public void  PickUpItem (){
		if ( pickupSound ) AudioSource.PlayClipAtPoint ( pickupSound , myTransform.position , 0.75f );
		jugador.SendMessage ( "Suma" );
		// If both flags are set, English wins. If neither is set, no document or button appears.
		if ( ingles ) {
			docIng.active = true;
			boton.active = true;
		}
		else if ( espanol ) {
			docEsp.active = true;
			boton.active = true;
		}
		Object.Destroy ( gameObject );
	}
	public void  Spanish (){
		espanol = true;
	}
	public void  English (){
		ingles = true;
	}
}
