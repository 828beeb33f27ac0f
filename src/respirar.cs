using UnityEngine;

[System.Serializable]
public class respirar : MonoBehaviour
{
	public AudioClip[] walkSound;

	public void PlaySound ()
	{
		// The int overload of Random.Range excludes the upper bound, so any index can be picked;
		// an empty array fails.
		PlayAudioClip (walkSound [Random.Range (0, walkSound.Length)], transform.position, 1F);
	}

	public AudioSource PlayAudioClip (AudioClip clip, Vector3 position, float volume)
	{
		GameObject go = new GameObject ("One shot audio");
		go.transform.position = position;
		AudioSource source = (AudioSource)go.AddComponent (typeof(AudioSource));
		source.clip = clip;
		source.volume = volume;
		// Pitch varies by up to 5% so repeated clips sound less alike.
		source.pitch = Random.Range (0.95f, 1.05f);
		source.Play ();
		// The temporary object lives exactly as long as the clip plays at that pitch.
		Destroy (go, clip.length / source.pitch);
		return source;
	}
}
