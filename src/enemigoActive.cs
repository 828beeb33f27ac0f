/*
 * Activates the enemigo object each time a Player-tagged collider enters. Unlike ActEnemigo, the
 * trigger stays in place and can fire again.
 */
using System;
using UnityEngine;

[System.Serializable]
public class enemigoActive : MonoBehaviour {
	public GameObject enemigo;
	
public void  OnTriggerEnter ( Collider col  ){
    if (col.tag == "Player")
		enemigo.active=true;
	}
}
