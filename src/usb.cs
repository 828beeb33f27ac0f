/*
 * On pickup, plays a sound, sends jugador "Suma" for its counter and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class usb : MonoBehaviour {
	public AudioClip pickupSound;
	public Transform myTransform;
	public GameObject jugador;
	public void  PickUpItem (){
		if ( pickupSound ) AudioSource.PlayClipAtPoint ( pickupSound , myTransform.position , 0.75f );
		jugador.SendMessage ( "Suma" );
		Object.Destroy ( gameObject );
	}
}
