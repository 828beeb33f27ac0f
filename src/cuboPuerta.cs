/*
 * Update schedules Tiempo after tiempo seconds, and Tiempo sends puerta "Cerrar" and then removes
 * this component.
 */
using UnityEngine;

[System.Serializable]
public class cuboPuerta : MonoBehaviour {
	public GameObject puerta;
	public float tiempo;
	public void  Update (){
		Invoke ( "Tiempo", tiempo );
	}
	public void  Tiempo (){
		this.puerta.SendMessage ( "Cerrar" );
		Object.Destroy ( this );
	}
}
