/*
 * Any collider entering this trigger, regardless of tag, enables enemigo and destroys this trigger
 * object.
 */
using System;
using UnityEngine;
[Serializable]
public class susto : MonoBehaviour
{
	public GameObject enemigo;
	
	public virtual void OnTriggerEnter() 
	{
		enemigo.active = true;
		UnityEngine.Object.Destroy(gameObject);
	}
}
