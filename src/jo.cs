/*
 * On any trigger entry, destroys paciente, activates enemigo and shows a language-specific
 * message. It then destroys its own object after tiempo seconds, which also stops the label.
 */
using UnityEngine;

[System.Serializable]
public class jo : MonoBehaviour {
	string mensaje;
	public GUIStyle boton;
	public bool entro;
	public float tiempo;
	public GameObject enemigo;
	public GameObject paciente;
	public void  OnGUI (){
		if ( entro ) GUI.Label ( new Rect ( ((Screen.width - 300 ) / 2) , ((Screen.height - 200 ) / 2) , 300 , 50 ) , this.mensaje , boton );
	}
	/// <summary>
	/// No tag check is made, so any collider entering sets this off.
	/// </summary>
	public void  OnTriggerEnter ( Collider col  ){
		Object.Destroy ( paciente );
		enemigo.active = true;
		entro = true;
		Object.Destroy ( gameObject , tiempo );
	}
	public void  Spanish (){
		this.mensaje = "TOMA LOS DOCUMENTOS DE LA OFICINA DEL DOCTOR Y UN DISCO EXTERNO";
	}
	public void  English (){
		this.mensaje = "TAKE DOCUMENTS FROM DOCTOR\'S OFFICE AND EXTERNAL DISC ";
	}
}
