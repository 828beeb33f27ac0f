/*
 * When the first touch ends, casts a ray from the main camera through the touch point. A hit on an
 * object named "Puerta1" toggles the door animation and plays pickupSound at this object's
 * position.
 */
using UnityEngine;

[System.Serializable]
public class palanca1 : MonoBehaviour {

	public GameObject anim;
	public string animAbrir = "abrir";
	public string animCerrar = "cerrar";
	public bool puerta;
	public RaycastHit hit;
	public AudioClip pickupSound;
	public Transform myTransform;
	
	public virtual void Start () {
		myTransform = transform;
	}
	
	public virtual void Update ()
	{
		if (Input.touchCount >0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Ended )
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				if (Physics.Raycast(ray, out hit))
					if(hit.transform.name == "Puerta1")
					{
						// puerta holds the state after the last toggle, so false means this hit
						// cross-fades to the open clip.
						if (!puerta)
						{
							anim.animation.CrossFade(animAbrir);
							this.puerta=true;
						}
						else{
							anim.animation.CrossFade(animCerrar);
							this.puerta=false;
						}
					
						if (pickupSound)
							AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.75f);
					}	
				}
		}
	}
}
