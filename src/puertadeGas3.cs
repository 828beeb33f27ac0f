/*
 * On the player's first entry, plays both door animations, pauses the game and shows a
 * three-button prompt drawn in OnGUI. Start fills the prompt text with Spanish, and English can
 * replace it. One button opens an external page; the last one resumes time and loads the menu
 * scene. llamar can raise the prompt again.
 */
using System;
using UnityEngine;

[System.Serializable]
public class puertadeGas3 : MonoBehaviour {
	public GameObject puerta;
	public string animAbrir;
	public GameObject puerta1;
	public string animOpen;
	public AudioClip pickupSound;
    public Transform myTransform;
	public float tiempo;
	public bool entro;
	string texto ;
	string si ;
	string no ;
	public bool mensaje;
	public GUIStyle Boton;
	public GameObject left;
	public Blur scritp;
	// Initialization
	public void Start () {
		myTransform = transform;
		entro= true;	
		Spanish ();
		}
public void  OnTriggerEnter ( Collider col  ){
    if (col.tag == "Player" && entro){
		this.puerta.animation.Play(animAbrir);
		this.puerta1.animation.Play(animOpen);
		if (pickupSound)
            	AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.75f);
		mensaje= true;
		// timeScale 0 freezes time-scaled updates and physics while the prompt is shown. OnGUI
		// still runs, so the buttons stay usable.
		Time.timeScale=0f;
		left.active= true;
		scritp.enabled=true;
		entro= false;
		}
	}
	
	public void  OnGUI () {
	if (mensaje){
		// The first button keeps the game paused and left active, so clicking it leaves the state
		// unchanged.
		if (GUI.Button (new Rect ((Screen.width-300)/2,(Screen.height-150)/2,300,50),texto,Boton)){
			Time.timeScale=0f;
			left.active= true;
			}
    	if (GUI.Button (new Rect ((Screen.width-250)/2,(Screen.height-10)/2,300,50),si,Boton)){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.Sobrevivir2.player");}
		if (GUI.Button (new Rect ((Screen.width-250)/2,(Screen.height+160)/2,300,50),no,Boton)){
			// timeScale is restored to 1 before loading, because it carries over across scene
			// loads.
			Time.timeScale=1f;
			Application.LoadLevel("menu");}
		}
	}
	public void  llamar () {
	 mensaje= true;
		}
	public void Spanish () {
	texto = "¿TE GUSTARIA SEGUIR?";
	si = "SI";
	no = "NO";
	
	}
	public void English () {
	texto = "DO YOU LIKE TO BUY?";
	si = "YES";
	no = "NO";
	}	
}
