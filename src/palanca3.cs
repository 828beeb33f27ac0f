/*
 * PickUpItem plays pickupSound, if set, at this object's position, then loads the scene named
 * SegundoNivel.
 */
using UnityEngine;

[System.Serializable]
public class palanca3 : MonoBehaviour {

	public AudioClip pickupSound;
	public Transform myTransform;
	
	
	public virtual void Start () {
		myTransform = transform;
	}
	public virtual void PickUpItem ()
	{
		if (pickupSound)
			AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.75f);
		Application.LoadLevel("SegundoNivel");
	}


}
