/*
 * Loads the scene named loading 2 when a Player-tagged collider enters this trigger.
 */
using System;
using UnityEngine;

[System.Serializable]
public class next : MonoBehaviour {
public void  OnTriggerEnter ( Collider col  ){
    if (col.tag == "Player")
				Application.LoadLevel("loading 2");
	}
}
