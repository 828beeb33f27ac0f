/*
 * Sets the deadline tiempo to suma seconds after Start, then loads scene nivel 9.
 */
using UnityEngine;

public class siguiente5 : MonoBehaviour {
	public  float tiempo;
	public  float suma;
	
	public  void Start(){
		tiempo=  Time.time+suma;
	}
	
	public  void Update(){
		if(Time.time > tiempo)
		Application.LoadLevel("nivel 9");
	}
}
