/*
 * Waits for two Suma calls. It then plays a sound at sonido, activates puerta and puerta1,
 * destroys door and door1 and removes itself, so this happens only once.
 */
using UnityEngine;

[System.Serializable]
public class count : MonoBehaviour {
	public int cantidad;
	public int sumar;
	public GameObject puerta;
	public GameObject puerta1;
	public GameObject door;
	public GameObject door1;
	public AudioClip pickupSound;
	public Transform sonido;
	public count (){
		sumar = 1;
	}
	public void  Start (){
		cantidad = 0;
		sumar = 1;
	}
	public void  Update (){
		if ( cantidad == 2 ) {
			// The sound uses sonido's position, not this object's.
			if ( pickupSound ) AudioSource.PlayClipAtPoint ( this.pickupSound , this.sonido.position , 0.75f );
			this.puerta.active = true;
			this.puerta1.active = true;
			Object.Destroy ( door );
			Object.Destroy ( door1 );
			Object.Destroy ( this );
		}
	}
	public void  Suma (){
		cantidad = cantidad + sumar;
	}
}
