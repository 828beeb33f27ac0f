/*
 * When a Player-tagged collider enters this trigger, it activates the enemigo object and destroys
 * itself, so it fires only once.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ActEnemigo : MonoBehaviour {
	public GameObject enemigo;
	
public void OnTriggerEnter ( Collider col  ){
    if (col.tag == "Player"){
		enemigo.active=true;
		Destroy(gameObject);
		}
		
	}
}
