/*
 * Shows a centered message for tiempo seconds after PickUpItem and plays a sound. Spanish or
 * English choose the text.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class doorMsm : MonoBehaviour {
	string mensaje;
	public GUIStyle boton;
	public bool entro;
	public float tiempo;
	public AudioClip pickupSound;
	public Transform myTransform;
	public void  Start (){
		entro = false;
		myTransform = this.transform;
	}
	public void  OnGUI (){
		// The rect is 300×50. With a 1920×1080 screen, integer division gives x = 810 and y = 440.
		if ( entro ) GUI.Label ( new Rect ( ((Screen.width - 300 ) / 2) , ((Screen.height - 200 ) / 2) , 300 , 50 ) , this.mensaje , boton );
	}
	public IEnumerator  PickUpItem (){
		entro = true;
		if ( pickupSound ) AudioSource.PlayClipAtPoint ( pickupSound , myTransform.position , 0.75f );
		// entro stays true through the wait, which keeps the label drawn.
		yield return new UnityEngine.WaitForSeconds ( tiempo );
		entro = false;
	}
	public void  Spanish (){
		this.mensaje = "BUSCA LA LLAVE DEL DOCTOR";
	}
	public void  English (){
		this.mensaje = "LOOKING FOR A DOTOR'S KEY";
	}
}
