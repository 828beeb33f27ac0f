/*
 * Shows the esp or eng object to match the espanol and ingles flags, which Spanish and English
 * set; Update reapplies the flags every frame.
 */
using UnityEngine;




public class ControlIdioma : MonoBehaviour {
	
	public GameObject esp;
	public GameObject eng;
	public bool espanol=false;
	public bool ingles=false;
	public  void Start () {
		espanol=false;
		ingles=false;
	}
	
	// Update is called once per frame
	public  void Update () {
		if(espanol)
			esp.active=true;
		else
			esp.active=false;
		if(ingles)
			eng.active=true;
		else
			eng.active=false;
	}
	
	/// <summary>
	/// Each setter clears the other flag, so at most one object stays visible.
	/// </summary>
	public  void Spanish(){
	espanol=true;
	ingles=false;
	}
	
	public  void English(){
	ingles=true;
	espanol=false;
	}
}
