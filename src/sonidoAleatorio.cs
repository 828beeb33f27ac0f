using UnityEngine;

[System.Serializable]
public class sonidoAleatorio : MonoBehaviour
{
	public float sumaTiempo;
	public float timeReal;
	public AudioClip[] walkSound;
	public Transform myTransform;

	// Update is called once per frame
	public void Update ()
	{
		// With timeReal at 0, the first sound plays on the first frame. With sumaTiempo 5 it
		// repeats at about 0, 5 and 10 seconds; at 0 it plays every frame.
		if (Time.time > timeReal) {
			PlaySound ();
			timeReal = Time.time + sumaTiempo;
		}

	}

	public void PlaySound ()
	{
		// An empty walkSound array makes the index fail.
		PlayAudioClip (walkSound [Random.Range (0, walkSound.Length)], myTransform.position, 1F);
	}

	public AudioSource PlayAudioClip (AudioClip clip, Vector3 position, float volume)
	{
		GameObject go = new GameObject ("One shot audio");
		go.transform.position = position;
		AudioSource source = (AudioSource)go.AddComponent (typeof(AudioSource));
		source.clip = clip;
		source.volume = volume;
		source.pitch = Random.Range (0.95f, 1.05f);
		source.Play ();
		// The temporary object lives exactly as long as the clip plays at that pitch.
		Destroy (go, clip.length / source.pitch);
		return source;
	}
}
