/*
 * Draws the immediate-mode main menu on each OnGUI pass and chooses what to show from a set of
 * boolean panel flags. The main panel can start a new game by clearing the saved-game list and
 * moving to the language panel, open the saved-game list, or quit. The language panel relabels
 * buttons through spanish or english and forwards Esp or Eng to idioma. Its START button loads the
 * scene named loading 0. Update keeps crossfading a background animation every frame.
 */
using System;
using UnityEngine;

/// <summary>
/// Only one panel is meant to show at a time. Each panel flag (principal, cargar, opciones, Audiob,
/// Videob) clears the others while its panel draws, so the switch shows on the next OnGUI pass.
/// </summary>
[System.Serializable]
public class mainmenu : MonoBehaviour {
	public GameObject idioma;
	public GameObject anim;
	public string animMove;
    public AudioClip pickupSound;
    public Transform myTransform;
	public bool ismainmenu = true;
	public Rect windowRect = new Rect(20, 20, 120, 50);
	public GUIStyle Buttonn;
	public string newgame="NEW GAME";
	public string carga ="LOAD";
	public string options="LANGUAGE";
	public string exit="QUIT";
	public string esp="SPANISH";
	public bool Audiob;
	public string volume="Volume";
	public string eng="ENGLISH";
	public bool Videob;
	public string quality="Quality";
	public string back="START";
	public string next="NEXT";
	private bool principal;
	private bool opciones;
	private bool cargar;
	private bool carga1;
	public GUIStyle Buttonz;
	public GUIStyle Buttonzs;
	public GUISkin Slider;
	public GUIStyle Textz;
	
	public void Start (){
		// ismainmenu picks the first panel: the main buttons, or straight to the language panel
		// when it is false.
		Screen.showCursor= true;
		if (ismainmenu)
			principal= true;
		else
			opciones= true;
		cargar= false;
		carga1 = false;
	}
	
	public  void OnGUI (){
	// Fetched on every pass but read only by the quality panel.
	string[] names = QualitySettings.names;
	
		if (principal){
			// The buttons share a centred 300-wide column. On a 1920x1080 screen, x is
			// (1920-300)/2 = 810 and this button's y is (1080-200)/2 = 440.
			if (GUI.Button (new Rect ((Screen.width-300)/2,(Screen.height-200)/2,300,50),newgame,Buttonz)){
				// The SavedGames collection is emptied before SaveDataToPlayerPrefs runs, so a new
				// game starts with that collection empty.
				LevelSerializer.SavedGames.Clear();
				LevelSerializer.SaveDataToPlayerPrefs();
				if (pickupSound)
            		AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.5f);
				// principal is not cleared here. The opciones block below runs later in this same
				// pass and clears it.
				opciones= true;
			}
			if (GUI.Button (new Rect ((Screen.width-300)/2,(Screen.height-50)/2,300,50),carga,Buttonz)){
				if (pickupSound)
					AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.5f);
				// This opens the panel that lists the saved games to choose from.
				cargar= true;
			}
			if (GUI.Button (new Rect ((Screen.width-300)/2,(Screen.height+100)/2,300,50),exit,Buttonz)){
				Application.Quit();
				if (pickupSound)
            		AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.5f);
			}	
		}
		// This block sits after the main panel, so a Load click sets cargar, and this block then
		// draws and clears principal in the same pass.
		if (cargar){
			principal= false;
			opciones= false;	
			
			// BeginArea and BeginVertical must be matched by the End calls below within the same
			// pass, or Unity's layout system reports errors.
			GUILayout.BeginArea (new Rect ((Screen.width-500)/2,(Screen.height-400)/2,700,350));
			GUILayout.BeginVertical ();
				
				
			
		// Lists only the saves stored under the current PlayerName. Each row is a 500x40 button
		// that calls that entry's Load.
		foreach (LevelSerializer.SaveEntry entry in LevelSerializer.SavedGames[LevelSerializer.PlayerName]) {
				if (GUILayout.Button (entry.Caption,Buttonn, GUILayout.Height(40), GUILayout.Width(500))){
					entry.Load();
					}
				
            
        }
			GUILayout.EndVertical ();
			GUILayout.EndArea ();
			// The area is closed before this button, so its Rect uses screen coordinates rather
			// than the area's offset. On a 1280-wide screen, x is (1280-900)/2 = 190.
			if (GUI.Button (new Rect ((Screen.width-900)/2,Screen.height-50,200,50),back,Buttonz)){
				if (pickupSound)
            		AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.5f);
				cargar= false;
				principal=true;
				}
			
			}
		
		if (opciones){
			principal=false;
			cargar= false;	
			
			if (GUI.Button (new Rect ((Screen.width-200)/2,(Screen.height-150)/2,200,50),esp,Buttonz)){
				if (pickupSound)
            		AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.5f);
				// SendMessage calls an Esp method on any component of idioma. If no component has
				// one, Unity logs an error by default.
				idioma.SendMessage("Esp");
				// The new labels appear on the next OnGUI pass, because the current pass already
				// drew them.
				spanish();

				}
			if (GUI.Button (new Rect ((Screen.width-200)/2,(Screen.height-0)/2,200,50),eng,Buttonz)){
				if (pickupSound)
            		AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.5f);
				idioma.SendMessage("Eng");
				english();
				}
		if (GUI.Button (new Rect ((Screen.width-200)/2,Screen.height-50,200,50),back,Buttonz)){
				if (pickupSound)
            		AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.5f);
				// back reads START or COMENZAR here, so this button starts play by loading the
				// scene named loading 0.
				Application.LoadLevel("loading 0");
				}
			}
		// When this flag is on, it hides the language panel and binds the global listener volume
		// to a 0 to 1 slider. Back swaps the flags to return.
		if (Audiob){
			opciones = false;
			GUI.skin = Slider;
			AudioListener.volume = GUI.HorizontalSlider (new Rect ((Screen.width-500)/2,Screen.height/2,500,100), AudioListener.volume, 0.0f, 1.0f);
			if (GUI.Button (new Rect ((Screen.width-200)/2,Screen.height-51,200,50),back,Buttonz)){
				Audiob= false;
				opciones= true;
			}
			}
		if (Videob){
			opciones=false;
			GUI.Label(new Rect((Screen.width-300) /2 , (Screen.height-400)/2, 300, 100),quality,Textz);
			GUILayout.BeginArea (new Rect ((Screen.width-200)/2,(Screen.height-200)/2,200,350));
			GUILayout.BeginVertical ();
			// Index i lines up with QualitySettings.names. SetQualityLevel(i, true) selects the
			// clicked level and also applies its expensive changes.
			for (var i = 0; i < names.Length; i++) {
				if (GUILayout.Button (names [i],Buttonz, GUILayout.Height(50)))
					QualitySettings.SetQualityLevel (i, true);
    			}
			GUILayout.EndVertical ();
			GUILayout.EndArea ();
			if (GUI.Button (new Rect ((Screen.width-200)/2,Screen.height-51,200,50),back,Buttonz)){
				Videob= false;
				opciones= true;
			}
			}
	}
	public  void Update (){
		// Runs every frame. Calling CrossFade on a clip that is already playing keeps it going
		// rather than restarting it.
		anim.animation.CrossFade(animMove);
	}
	/// <summary>
	/// Both language methods rewrite only the main and language button labels; volume, quality and
	/// next keep their values.
	/// </summary>
	public void spanish(){
	newgame= "NUEVO JUEGO";
	carga= "CARGAR";
	options="IDIOMA";
	exit="SALIR";
	esp="ESPAÑOL";
	eng="INGLES";
	back="COMENZAR";
	}
	public void english(){
	newgame=	"NEW GAME";
	carga="LOAD";
	options="LANGUAGE";
	exit="QUIT";
	esp="SPANISH";
	eng="ENGLISH";
	back="START";
	}
}
