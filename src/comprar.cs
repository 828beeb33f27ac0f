/*
 * Purchase prompt that runs while the game is paused. PickUpItem arrives from the raycast scripts
 * when the player activates this object; it stops time, shows left, joy and the blur, and sets
 * mensaje so that OnGUI draws three buttons. The captions come from the Spanish or English message
 * that Language sends each frame. The yes button opens a store page, and the no button resumes
 * time and loads the menu scene.
 */
using UnityEngine;




public class comprar : MonoBehaviour {
	/// <summary>
	/// These captions stay null until a Spanish or English message arrives.
	/// </summary>
	private string texto ;
	private string si ;
	private string no ;
	public bool mensaje=false;
	public GUIStyle Boton;
	public GameObject left; 
	public GameObject joy;
	public Blur scritp;
	
	// Use this for initialization
	public  void Start () {
		mensaje=false;
	}
	
	public  void PickUpItem () {
		mensaje=true;
		Time.timeScale = 0;
		left.active=true;
		joy.active =true;
		scritp.enabled=true;
	}
	
	public  void OnGUI()
	{
		if(mensaje==true)
		{
			       if(GUI.Button(new Rect((Screen.width-300)/2, (Screen.height-150)/2, 300, 50),texto,Boton))
					{
			       
						Time.timeScale = 0;
						left.active=true;
						joy.active =true;
						
			   		}

					if(GUI.Button(new Rect((Screen.width-250)/2, (Screen.height-10)/2, 300, 50),si,Boton))
			         {	
			            
			            Application.OpenURL("https://play.google.com/store/apps/details?id=com.Sobrevivir2.player");

			   			
			   		}
			   		if(GUI.Button(new Rect((Screen.width-250)/2, (Screen.height+160)/2, 300, 50),no,Boton))
			        
			      		{
			           // Time scale must go back to 1 before loading, because PickUpItem set it to
			           // zero.
			           Time.timeScale = 1;
					      Application.LoadLevel("menu");

			   			}

		}
		
	}
	
	public  void llamar()
	{
		mensaje=true;
	}
	
	public  void Spanish(){
		texto= "¿TE GUSTARIA SEGUIR?";
		si= "SI";
		no = "NO";
	}
	
	public  void English(){
		texto= "DO YOU LIKE TO BUY?";
		si= "YES";
		no = "NO";
	}
}
