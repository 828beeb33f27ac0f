/*
 * A trigger zone that, the first time the player enters, swaps valvula and valvula1 out for valve
 * and valve1 and switches on enemigo and gas, then shows a centered instruction label for as long
 * as the player stays inside.
 */
using UnityEngine;

[System.Serializable]
public class mensaje : MonoBehaviour
{
	private string texto;
	public GUIStyle boton;
	public bool entro;
	public float tiempo;
	public GameObject valve;
	public GameObject valve1;
	public GameObject valvula;
	public GameObject valvula1;
	public bool activos;
	public GameObject enemigo;
	public GameObject gas;

	public void OnGUI ()
	{
		// texto stays unset until Spanish or English is called. At 1920x1080 the 300x50 label sits
		// at (810, 440).
		if (entro)
			GUI.Label (new Rect ((Screen.width - 300) / 2, (Screen.height - 200) / 2, 300, 50), texto, boton);
	}

	public void Start ()
	{
		valve.active = false;
		valve1.active = false;
		valvula.active = true;
		valvula1.active = true;
		activos = true;
	}

	public void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") {
			// activos limits the swap to the first entry; later entries only show the label again.
			if (activos == true) {
				valve.active = true;
				valve1.active = true;
				valvula.active = false;
				valvula1.active = false;
				enemigo.active = true;
				gas.active = true;
				activos = false;
			}
			entro = true;
		}
	}

	public void OnTriggerExit (Collider col)
	{
		if (col.tag == "Player")
			entro = false;
	}

	/// <summary>
	/// Removal is delayed by tiempo seconds.
	/// </summary>
	public void destruir ()
	{
		Destroy (gameObject, tiempo);
	}

	public void Spanish ()
	{
		texto = "CIERRA LOS TANQUES DE GAS";
	}

	public void English ()
	{
		texto = "CLOSE GAS TANKS";
	}
}
