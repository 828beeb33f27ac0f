using System;
using UnityEngine;
[Serializable]
public class recogercam : MonoBehaviour
{
	public GameObject cam;
	public GameObject night;
	public GameObject recar;
	public GameObject recar1;
	public GameObject door;
	public GameObject door1;
	public AudioClip pickupSound;
	public Transform myTransform;
	
	/// <summary>
	/// The clip plays at myTransform rather than on this object, which is destroyed at the end of
	/// this method.
	/// </summary>
	public virtual void PickUpItem() 
	{
		if (pickupSound) AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.75f);
		// Removes the pickup-stage objects cam, recar1 and door first, then enables night, recar
		// and door1 in their place.
		UnityEngine.Object.Destroy(cam);
		UnityEngine.Object.Destroy(light);
		UnityEngine.Object.Destroy(recar1);
		UnityEngine.Object.Destroy(door);
		night.active = true;
		recar.active = true;
		door1.active = true;
		UnityEngine.Object.Destroy(gameObject);
	}
}
