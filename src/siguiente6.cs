/*
 * Sets the deadline tiempo to suma seconds after Start, then loads the menu scene.
 */
using UnityEngine;

public class siguiente6 : MonoBehaviour {
	public  float tiempo;
	public  float suma;
	
	public  void Start(){
		tiempo=  Time.time+suma;
	}
	
	public  void Update(){
		if(Time.time > tiempo)
		Application.LoadLevel("menu");
	}
}
