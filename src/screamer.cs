/*
 * When the player enters, spawns a guard instance at pos with its rotation, plays a sound,
 * activates card and mano, and destroys this trigger so it runs only once.
 */
using System;
using UnityEngine;
[System.Serializable]
public class screamer : MonoBehaviour {
public GameObject guardia;
public Transform pos;
public AudioClip pickupSound;
public Transform myTransform;
public GameObject card;
public GameObject mano;


public void OnTriggerEnter ( Collider col  ){
    if (col.tag == "Player"){
		Instantiate(guardia, pos.position, pos.rotation);
					if (pickupSound)
            			AudioSource.PlayClipAtPoint(pickupSound, myTransform.position,0.75f);
						card.active= true;
						mano.active= true;
						Destroy(gameObject);
			}
				}
	}
