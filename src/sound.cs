/*
 * Fires once: the first player entry activates sonido and asks jugador to play a sound, and entro
 * then blocks any repeat.
 */
using UnityEngine;

[System.Serializable]
public class sound : MonoBehaviour
{
	public GameObject sonido;
	public GameObject jugador;
	public bool entro;

	// Use this for initialization
	public void Start ()
	{
		entro = true;
	}

	public void OnTriggerEnter (Collider col)
	{

		if (entro && col.tag == "Player") {
			sonido.active = true;
			jugador.SendMessage ("PlaySound");
			entro = false;
		}
	}
}
