/*
 * Sends jugador "PlaySound" while something stays in this trigger. The sonido flag limits it to
 * once per tiempo seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class casillerosresp : MonoBehaviour {
	public GameObject jugador;
	public bool sonido;
	public float tiempo;
	public void  Start (){
		this.sonido = false;
	}
	/// <summary>
	/// The flag is set before the wait and cleared after it, so overlapping trigger calls skip the
	/// send.
	/// </summary>
	public IEnumerator  OnTriggerStay (){
		if ( !this.sonido ) {
			this.sonido = true;
			jugador.SendMessage ( "PlaySound" );
			yield return new UnityEngine.WaitForSeconds ( tiempo );
			this.sonido = false;
		}
	}
}
