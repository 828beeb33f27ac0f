/*
 * Counts Suma calls and destroys mensaje and this component once the count reaches exactly 2.
 */
using UnityEngine;

[System.Serializable]
public class contador : MonoBehaviour {
	public int cantidad;
	public int sumar;
	public GameObject mensaje;
	public contador (){
		sumar = 1;
	}
	public void  Start (){
		cantidad = 0;
		sumar = 1;
	}
	public void  Update (){
		// With sumar at 1, two Suma calls give exactly 2.
		if ( cantidad == 2 ) {
			Object.Destroy ( this.mensaje );
			Object.Destroy ( this );
		}
	}
	public void  Suma (){
		cantidad = cantidad + sumar;
	}
}
