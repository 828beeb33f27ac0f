/*
 * An Enemy-tagged collider entering this trigger plays both clips at myTransform, guarded by entro
 * so they sound once, and then destroys this object; other tags are ignored.
 */
using System;
using UnityEngine;
[Serializable]
public class screamer3 : MonoBehaviour
{
	public AudioClip pickupSound;
	public AudioClip pickupSound1;
	public Transform myTransform;
	public bool entro;
	
	public virtual void Start() => entro = true;
	
	public virtual void OnTriggerEnter(Collider col) 
	{
		if (col.tag == "Enemy")
		{
			if (entro)
			{
				if (pickupSound) AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 1f);
				if (pickupSound1) AudioSource.PlayClipAtPoint(pickupSound1, myTransform.position, 1f);
				entro = false;
			}
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
