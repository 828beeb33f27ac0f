/*
 * PickUpItem shows mensaje in a centred label for tiempo seconds and plays an optional sound.
 */
using UnityEngine;

[System.Serializable]
public class palanca4 : MonoBehaviour {

	public RaycastHit hit;
	public AudioClip pickupSound;
	public Transform myTransform;
	public GUIStyle boton;
	public string mensaje;
	public bool entro;
	public float tiempo = 3.0F;
	public virtual void OnGUI () {
 		if (entro)
  			GUI.Label(new Rect((Screen.width-300)/2,(Screen.height-200)/2, 300, 50), this.mensaje, boton);
	}

	public virtual void Start () {
		myTransform = transform;
		entro=false;
	}
	
	public virtual void PickUpItem ()
	{
		entro=true;
		// Invoke does not cancel earlier timers, so a repeat call can have the label hidden sooner
		// than tiempo.
		Invoke("Final", tiempo);
		if (pickupSound)
			AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.75f);		
	}
	public virtual void Final ()
	{
		entro=false;
	}


}
