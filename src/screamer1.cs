/*
 * Runs a one-shot delayed scare. The first trigger entry enables paciente, plays pickupSound and
 * arms a timer, and Update later plays up to three clips once that timer has passed. entro stops
 * later entries from arming it again.
 */
using System;
using UnityEngine;
[Serializable]
public class screamer1 : MonoBehaviour
{
	public GameObject paciente;
	public float tiempo;
	public float sumar;
	public Transform myTransform;
	public AudioClip pickupSound;
	public AudioClip pickupSound1;
	public Transform myTransform1;
	public float comprobar;
	public bool sonido;
	public bool entro;
	public AudioClip pickupSound2;
	public Transform myTransform2;
	public AudioClip pickupSound3;
	
	public virtual void Start() 
	{
		sonido = false;
		entro = true;
	}
	
	public virtual void Update() 
	{
		comprobar = Time.time;
		if (sonido && Time.time > tiempo)
		{
			if (pickupSound1) AudioSource.PlayClipAtPoint(pickupSound1, myTransform1.position, 0.7f);
			if (pickupSound2) AudioSource.PlayClipAtPoint(pickupSound2, myTransform2.position, 0.3f);
			if (pickupSound3) AudioSource.PlayClipAtPoint(pickupSound3, myTransform2.position, 0.8f);
			sonido = false;
		}
	}
	
	public virtual void OnTriggerEnter() 
	{
		if (entro)
		{
			// The deadline is absolute game time: entering at 10 s with sumar 2 makes the clips
			// play on the first frame after 12 s.
			tiempo = Time.time + sumar;
			paciente.active = true;
			sonido = true;
			if (pickupSound) AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 1f);
			entro = false;
		}
	}
}
