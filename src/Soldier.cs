/*
 * When a Player-tagged collider enters this trigger, enables soldier, plays the optional pickup
 * clip at myTransform, then destroys this pickup object.
 */
using System;
using UnityEngine;
[Serializable]
public class Soldier : MonoBehaviour
{
	public GameObject soldier;
	public Transform myTransform;
	public AudioClip pickupSound;
	
	public virtual void OnTriggerEnter(Collider col) 
	{
		if (col.tag == "Player")
		{
			soldier.active = true;
			if (pickupSound) AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 1f);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
