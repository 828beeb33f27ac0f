/*
 * Moves three button objects by position. While a Player-tagged collider is inside this trigger
 * they sit at the world origin, and when it leaves they go to fixed world coordinates. Entry and
 * exit are handled independently, so the buttons stay wherever the latest Player event put them.
 * Colliders with other tags change nothing.
 */
using System;
using UnityEngine;
[Serializable]
public class botones : MonoBehaviour
{
	public GameObject botonParar;
	public GameObject botonCorrer;
	public GameObject botonSaltar;
	
	public virtual void OnTriggerEnter(Collider col) 
	{
		if (col.tag == "Player")
		{
			// Transform.position returns a Vector3 copy, so each axis is set on a local copy and
			// then written back; changing the copy alone would not move the object.
			var pararPosX = botonParar.transform.position;
			pararPosX.x = 0;
			botonParar.transform.position = pararPosX;
			var pararPosY = botonParar.transform.position;
			pararPosY.y = 0;
			botonParar.transform.position = pararPosY;
			var pararPosZ = botonParar.transform.position;
			pararPosZ.z = 0;
			botonParar.transform.position = pararPosZ;
			// After these three writes botonParar sits at (0, 0, 0); botonCorrer now goes through
			// the same three steps.
			var correrPosX = botonCorrer.transform.position;
			correrPosX.x = 0;
			botonCorrer.transform.position = correrPosX;
			var correrPosY = botonCorrer.transform.position;
			correrPosY.y = 0;
			botonCorrer.transform.position = correrPosY;
			var correrPosZ = botonCorrer.transform.position;
			correrPosZ.z = 0;
			botonCorrer.transform.position = correrPosZ;
			// botonSaltar is zeroed last; the order of the three buttons does not matter because
			// none of them reads another's position.
			var saltarPosX = botonSaltar.transform.position;
			saltarPosX.x = 0;
			botonSaltar.transform.position = saltarPosX;
			var saltarPosY = botonSaltar.transform.position;
			saltarPosY.y = 0;
			botonSaltar.transform.position = saltarPosY;
			var saltarPosZ = botonSaltar.transform.position;
			saltarPosZ.z = 0;
			botonSaltar.transform.position = saltarPosZ;
		}
	}
	
	public virtual void OnTriggerExit(Collider col) 
	{
		if (col.tag == "Player")
		{
			// Each axis is written separately as on entry, which places botonParar at (0.9452896,
			// 0.4146996, -0.6012917).
			var pararPosX = botonParar.transform.position;
			pararPosX.x = 0.9452896f;
			botonParar.transform.position = pararPosX;
			var pararPosY = botonParar.transform.position;
			pararPosY.y = 0.4146996f;
			botonParar.transform.position = pararPosY;
			var pararPosZ = botonParar.transform.position;
			pararPosZ.z = -0.6012917f;
			botonParar.transform.position = pararPosZ;
			// botonCorrer and botonSaltar share x 0.9402894 and z -0.6012897 and differ only in y,
			// 0.7846994 versus 0.5946999.
			var correrPosX = botonCorrer.transform.position;
			correrPosX.x = 0.9402894f;
			botonCorrer.transform.position = correrPosX;
			var correrPosY = botonCorrer.transform.position;
			correrPosY.y = 0.7846994f;
			botonCorrer.transform.position = correrPosY;
			var correrPosZ = botonCorrer.transform.position;
			correrPosZ.z = -0.6012897f;
			botonCorrer.transform.position = correrPosZ;
			var saltarPosX = botonSaltar.transform.position;
			saltarPosX.x = 0.9402894f;
			botonSaltar.transform.position = saltarPosX;
			var saltarPosY = botonSaltar.transform.position;
			saltarPosY.y = 0.5946999f;
			botonSaltar.transform.position = saltarPosY;
			var saltarPosZ = botonSaltar.transform.position;
			saltarPosZ.z = -0.6012897f;
			botonSaltar.transform.position = saltarPosZ;
		}
	}
}
