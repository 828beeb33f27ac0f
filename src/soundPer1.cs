/*
 * Sound sets one AudioSource's volume to 0.8 and Muriendo starts lowering it at velocidad per
 * second; Start leaves the volume as it finds it.
 */
using UnityEngine;

[System.Serializable]
public class soundPer1 : MonoBehaviour
{
	public AudioSource sonido;
	public float vol;
	public float velocidad = 0.1f;
	public bool suena;

	// Use this for initialization
	public void Start ()
	{
		suena = false;
	}

	// Update is called once per frame
	public void Update ()
	{
	
		if (suena && sonido.volume > 0) {
			sonido.volume -= velocidad * Time.deltaTime;
		}
		if (sonido.volume < 0) {
			sonido.volume = 0;
			suena = false;
		}
	}


	public void Sound ()
	{
		sonido.volume = 0.8f;
	}

	public void Muriendo ()
	{
		suena = true;
	}
}
