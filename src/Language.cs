/*
 * Survives scene loads and, every frame, sends Spanish or English to the objects tagged Idioma,
 * msm and msm1, matching the flag that Esp or Eng last chose; Start selects English.
 */
using UnityEngine;




public class Language : MonoBehaviour {
	
	public Transform idioma;
	public Transform msm;
    public Transform msm1;
    public bool espanol ;
	public bool ingles;
	// Use this for initialization
	
	public  void Start () {
		espanol=false;
		ingles=true;
	}
	
	// Update is called once per frame
	public  void Update () {
		DontDestroyOnLoad(this);
		// The tags are looked up again each frame, so each loaded scene must contain all three
		// tagged objects.
		idioma= GameObject.FindWithTag("Idioma").transform;
		msm= GameObject.FindWithTag("msm").transform;
        msm1 = GameObject.FindWithTag("msm1").transform;
		if(espanol){
			idioma.SendMessage("Spanish");
			msm.SendMessage("Spanish");
			msm1.SendMessage("Spanish");
		}
		if(ingles){
			idioma.SendMessage("English");
			msm.SendMessage("English");
			msm1.SendMessage("English");
		}
	}
	
	public  void Esp(){
	espanol=true;
	ingles=false;
	}
	
	public  void Eng(){
	ingles=true;	
	espanol=false;
	}
}
