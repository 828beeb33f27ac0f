/*
 * Shows an instruction label and switches on enemigo when anything enters the trigger, then
 * removes itself after tiempo seconds.
 */
using UnityEngine;

[System.Serializable]
public class mensaje1 : MonoBehaviour
{
	private string mensaje;
	public GUIStyle boton;
	public bool entro;
	public float tiempo;
	public GameObject enemigo;

	public void OnGUI ()
	{
		if (entro)
			GUI.Label (new Rect ((Screen.width - 300) / 2, (Screen.height - 200) / 2, 300, 50), mensaje, boton);
	}

	/// <summary>
	/// There is no tag check here, so any collider entering sets this off.
	/// </summary>
	public void OnTriggerEnter (Collider col)
	{
		enemigo.active = true;
		entro = true;

		Destroy (gameObject, tiempo);
	}

	public void Spanish ()
	{
		mensaje = "HECHA UN VISTAZO POR LA VENTANA";
	}

	public void English ()
	{
		mensaje = "CHECK OUT BY THE WINDOW";
	}
}
