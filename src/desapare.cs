/*
 * Moves the object's material color and alpha together at velocidadFade per second: down while
 * detener is false, up after activar, and reaching alpha 1 always restarts the fade down.
 */
using UnityEngine;

[System.Serializable]
public class desapare : MonoBehaviour
{
	public Material  colorInicial;
	public float velocidadFade = 0.1f;
	public bool detener;
	public bool aumentar;
	public float alph = 1;
	public float R = 1;
	public float B = 1;
	public float Y = 1;

	public void Start ()
	{
		detener = true;
		aumentar = false;
	}

	public void Update ()
	{
		if (detener != true) {
			gameObject.renderer.material = colorInicial;
			colorInicial.color = new Color (R, B, Y, alph);
			alph -= velocidadFade * Time.deltaTime;
			R -= velocidadFade * Time.deltaTime;
			B -= velocidadFade * Time.deltaTime;
			Y -= velocidadFade * Time.deltaTime;
		}

		if (aumentar == true) {
			gameObject.renderer.material = colorInicial;
			colorInicial.color = new Color (R, B, Y, alph);
			alph += velocidadFade * Time.deltaTime;
			R += velocidadFade * Time.deltaTime;
			B += velocidadFade * Time.deltaTime;
			Y += velocidadFade * Time.deltaTime;
		}

		// alph starts at 1, so this fires on the first frame and the fade begins at once; at 0.1
		// per second a full fade lasts ten seconds.
		if (alph >= 1) {
			aumentar = false;
			detener = false;
		}

		if (alph <= 0)
			detener = true;
	}

	public void activar ()
	{
		aumentar = true;
	}
}
