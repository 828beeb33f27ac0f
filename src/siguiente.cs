/*
 * Sets the deadline tiempo to suma seconds after Start, then loads scene nivel 2.
 */
using UnityEngine;

public class siguiente : MonoBehaviour {
	public  float tiempo;
	public  float suma;
	
	public  void Start(){
		tiempo=  Time.time+suma;
	}
	
	public  void Update(){
		if(Time.time > tiempo)
		Application.LoadLevel("nivel 2");
	}
}
