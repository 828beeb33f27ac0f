/*
 * A pickup that, on PickUpItem, tells jugador to run Suma, plays its sound at three-quarter
 * volume, reveals valve and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class gas : MonoBehaviour
{
	public GameObject valve;
	public AudioClip pickupSound;
	public Transform myTransform;
	public GameObject jugador;
	// Use this for initialization
	public void Start ()
	{
		// PickUpItem relies on this cached transform.
		myTransform = transform;
	}

	public void PickUpItem ()
	{
		jugador.SendMessage ("Suma");


		if (pickupSound)
			AudioSource.PlayClipAtPoint (pickupSound,
			                             myTransform.position,
			                             0.75f);
		valve.active = true;
		Destroy (gameObject);
	}
}
