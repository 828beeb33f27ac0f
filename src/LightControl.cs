/*
 * Toggles a light from touch input: each touch that begins inside the ligh texture plays an
 * optional sound and switches luz and recargar on or off together.
 */
using UnityEngine;

public class LightControl : MonoBehaviour 
{
	public GameObject luz;
	public bool encendido;
	public GameObject recargar;
	public GUITexture ligh;
	public Transform myTransform;          // this transform
	public AudioClip pickupSound;
	
	void Start()
	{
		recargar.active = false;
		encendido = true;
	}
		

	void Update()
	{
		int i = 0; //Luces en Movil 
		while (i < Input.touchCount) 
		{ 
			Touch t = Input.touches[i];
			if (t.phase == TouchPhase.Began && ligh.HitTest(t.position)) 
				{
					// Play a sound
					if (pickupSound) 
						AudioSource.PlayClipAtPoint(pickupSound, myTransform.position, 0.85f);
				// When encendido is true, the tap turns luz and recargar on; Start sets it true
				// with recargar off, so the first tap lights them.
				if(encendido == true) 					
					{
						luz.active = true;
						encendido = false;
						recargar.active = true;
					}
					else
					{
						luz.active = false;
						encendido = true;
						recargar.active = false;
					}
				}
			++i; 
		} 
	}
}
