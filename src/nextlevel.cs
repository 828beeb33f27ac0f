/*
 * When picked up, plays its sound at three-quarter volume where it stands and loads the scene
 * named loading.
 */
using UnityEngine;
[System.Serializable]
public class nextlevel : MonoBehaviour
{
	public Transform myTransform;
	public AudioClip pickupSound;
	public float tiempo;

	public void PickUpItem ()
	{
		if (pickupSound)
			AudioSource.PlayClipAtPoint (pickupSound,
			myTransform.position, 0.75f);
		Application.LoadLevel ("loading");
	}
}
