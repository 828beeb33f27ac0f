/*
 * A Player-tagged collider entering this trigger loads the scene named "loading 6".
 */
using System;
using UnityEngine;
[Serializable]
public class final : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider col) 
	{
		if (col.tag == "Player") Application.LoadLevel("loading 6");
	}
}
