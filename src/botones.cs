using System;
using UnityEngine;
[Serializable]
public class botones : MonoBehaviour
{
	public GameObject botonParar;
	public GameObject botonCorrer;
	public GameObject botonSaltar;
	public botones()
	{
	}
	
	/// <summary>
	/// Parks all three touch buttons at the world origin while the player is inside this volume.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col) 
	{
		if (col.tag == "Player")
		{
			// transform.position returns a Vector3 copy. Each axis is changed on that copy and
			// written back, so X, Y and Z each take a separate read and assignment.
			var pararX = 0;
			var pararPosX = botonParar.transform.position;
			pararPosX.x = pararX;
			botonParar.transform.position = pararPosX;
			var pararY = 0;
			var pararPosY = botonParar.transform.position;
			pararPosY.y = pararY;
			botonParar.transform.position = pararPosY;
			var pararZ = 0;
			var pararPosZ = botonParar.transform.position;
			pararPosZ.z = pararZ;
			botonParar.transform.position = pararPosZ;
			var correrX = 0;
			var correrPosX = botonCorrer.transform.position;
			correrPosX.x = correrX;
			botonCorrer.transform.position = correrPosX;
			var correrY = 0;
			var correrPosY = botonCorrer.transform.position;
			correrPosY.y = correrY;
			botonCorrer.transform.position = correrPosY;
			var correrZ = 0;
			var correrPosZ = botonCorrer.transform.position;
			correrPosZ.z = correrZ;
			botonCorrer.transform.position = correrPosZ;
			var saltarX = 0;
			var saltarPosX = botonSaltar.transform.position;
			saltarPosX.x = saltarX;
			botonSaltar.transform.position = saltarPosX;
			var saltarY = 0;
			var saltarPosY = botonSaltar.transform.position;
			saltarPosY.y = saltarY;
			botonSaltar.transform.position = saltarPosY;
			var saltarZ = 0;
			var saltarPosZ = botonSaltar.transform.position;
			saltarPosZ.z = saltarZ;
			botonSaltar.transform.position = saltarPosZ;
		}
	}
	
	/// <summary>
	/// Puts the buttons back at fixed world positions on exit. These numbers must match where the
	/// buttons sit in the scene, or they will jump on leaving. Stop and Run share nearly the same X
	/// and Z and differ mainly in Y: 0.4146996 versus 0.7846994.
	/// </summary>
	public virtual void OnTriggerExit(Collider col) 
	{
		if (col.tag == "Player")
		{
			var pararX = 0.9452896f;
			var pararPosX = botonParar.transform.position;
			pararPosX.x = pararX;
			botonParar.transform.position = pararPosX;
			var pararY = 0.4146996f;
			var pararPosY = botonParar.transform.position;
			pararPosY.y = pararY;
			botonParar.transform.position = pararPosY;
			var pararZ = -0.6012917f;
			var pararPosZ = botonParar.transform.position;
			pararPosZ.z = pararZ;
			botonParar.transform.position = pararPosZ;
			var correrX = 0.9402894f;
			var correrPosX = botonCorrer.transform.position;
			correrPosX.x = correrX;
			botonCorrer.transform.position = correrPosX;
			var correrY = 0.7846994f;
			var correrPosY = botonCorrer.transform.position;
			correrPosY.y = correrY;
			botonCorrer.transform.position = correrPosY;
			var correrZ = -0.6012897f;
			var correrPosZ = botonCorrer.transform.position;
			correrPosZ.z = correrZ;
			botonCorrer.transform.position = correrPosZ;
			var saltarX = 0.9402894f;
			var saltarPosX = botonSaltar.transform.position;
			saltarPosX.x = saltarX;
			botonSaltar.transform.position = saltarPosX;
			var saltarY = 0.5946999f;
			var saltarPosY = botonSaltar.transform.position;
			saltarPosY.y = saltarY;
			botonSaltar.transform.position = saltarPosY;
			var saltarZ = -0.6012897f;
			var saltarPosZ = botonSaltar.transform.position;
			saltarPosZ.z = saltarZ;
			botonSaltar.transform.position = saltarPosZ;
		}
	}
}
