/*
 * Runs a timed knocking sequence: Abrir plays the golpear animation once, sets tiempo sumar
 * seconds ahead and raises the flags. Until then Update starts playGolpear whenever sonido is
 * false, giving a random knock every audioStepLength seconds; at tiempo the pickup sound plays
 * once.
 */
using UnityEngine;
using System.Collections;

public class puerta9 : MonoBehaviour {
	
	public GameObject puerta;
	public string golpear; 
	public bool sonido; 
	public AudioClip[] golpearSound;
	public float audioStepLength;
	public float tiempo;
	public float sumar = 4.5f;
	public bool hora;
	public AudioClip pickupSound;
	public Transform myTransform;          // this transform
	public bool ultimo;
	
	void Start () {
		puerta.animation[golpear].wrapMode = WrapMode.Once;
		sonido = true;
		ultimo = false;
	}
	
	void Update () {
		if(!sonido) 
		{
			if(hora)
			StartCoroutine(playGolpear()); 
		}
		
		if (Time.time >= tiempo)
			{
			hora = false;
			if(ultimo)
				{
				// Play a sound
				if (pickupSound) 
					AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 1);
				ultimo = false;
				}
			}
	}
		
	void Abrir ()
	{
		sonido = false;
		puerta.animation.Play(golpear);
		tiempo = Time.time + sumar;
		hora = true; 
		ultimo = true;
	}
	
	IEnumerator playGolpear() {
      
		// sonido stays true during the wait, so Update starts no overlapping coroutine.
		sonido = true;
		PlayAudioClip(golpearSound[Random.Range(0, golpearSound.Length)], transform.position, 1);
		
		yield return new WaitForSeconds(audioStepLength);   
		
		sonido = false;
	}  
		
	/// <summary>
	/// Destroys the temporary object after clip.length / pitch seconds; a 2 s clip at pitch 1.05
	/// lasts about 1.9 s.
	/// </summary>
	AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume) {
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource asource = (AudioSource)go.AddComponent(typeof(AudioSource));
		asource.clip = clip;
		asource.volume = volume;
		asource.pitch=Random.Range(0.95f, 1.05f);
		asource.Play(); 
		asource.minDistance = 50;
		Destroy (go, clip.length / asource.pitch);
		return asource;
	}
	
}
