/*
 * Counts Suma calls. At exactly 2, it activates puerta, destroys mensaje and then removes itself,
 * so the branch runs once.
 */
using UnityEngine;

[System.Serializable]
public class contador2 : MonoBehaviour {
	public int cantidad;
	public int sumar;
	public GameObject puerta;
	public GameObject mensaje;
	public contador2 (){
		sumar = 1;
	}
	public void  Start (){
		cantidad = 0;
		sumar = 1;
	}
	public void  Update (){
		if ( cantidad == 2 ) {
			this.puerta.active = true;
			Object.Destroy ( this.mensaje );
			Object.Destroy ( this );
		}
	}
	public void  Suma (){
		cantidad = cantidad + sumar;
	}
}
