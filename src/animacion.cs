/*
 * trepa is true only when p went down that frame; escalar copies it to the animator's trepar bool.
 */
using UnityEngine;

public class animacion : MonoBehaviour {
	public Animator animator;
	public bool trepa;


	// Use this for initialization
	void Start () {
		trepa = false;
	}
	
	void OnAnimatorMove ()
	{
		if (Input.GetKeyDown("p"))
			trepa = true;
		else
			trepa = false;
	}


	void escalar ()
		{
		animator.SetBool("trepar", trepa);
		}
}
