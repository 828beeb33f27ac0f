/*
 * Plays a one-shot animation and a full-volume sound on Abrir, and destroys cubo.
 */
using UnityEngine;

[System.Serializable]
public class romper : MonoBehaviour {
	public GameObject anim;
	public string animRomper;
	public GameObject cubo;
	public AudioClip pickupSound;
	public Transform myTransform;
	public void  Start (){
		// WrapMode.Once makes animRomper play a single time instead of looping.
		anim.animation[animRomper].wrapMode = WrapMode.Once;
	}
	public void  Abrir (){
		if ( pickupSound ) AudioSource.PlayClipAtPoint ( pickupSound , myTransform.position , 1.0f );
		anim.animation.CrossFade ( animRomper );
		Object.Destroy ( cubo );
	}
}
