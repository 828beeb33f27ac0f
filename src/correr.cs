/*
 * Sends the guard's NavMeshAgent toward the object tagged silla at speed 4 with a looping run
 * animation. The object is destroyed after tiempo seconds, which Start sets to 6.
 */
using System;
using UnityEngine;

[System.Serializable]
public class correr : MonoBehaviour {
	public GameObject guardia;
	public NavMeshAgent nav;
	public string animRun;
    public Transform target;
	public float speed;
	public float tiempo;
  	// Initialization
	public void Start () {
		this.guardia.animation[animRun].wrapMode = WrapMode.Loop;
		// FindWithTag returns null when no object has the tag silla, and reading .transform on
		// null then throws.
		target= GameObject.FindWithTag("silla").transform;
		tiempo=6;
	}	
	
	public void Update () {
		nav.destination = target.position;
		guardia.animation.CrossFade(animRun);
		speed=4.0f;
		nav.speed= speed;
		Destroy(gameObject, tiempo);
		
		}
}
