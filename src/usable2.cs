/*
 * Each frame casts a ray forward from the main camera, up to distancia and on rayMask layers. On
 * an object tagged msm it shows buton, and a touch on buton sends PickUpItem to that object.
 * Otherwise buton is hidden.
 */
using UnityEngine;




public class usable2 : MonoBehaviour {
	public GUITexture buton;       //boton
	public float distancia=5;      //rango
	private Transform mainCamTransform;
	public LayerMask rayMask;
	public Texture2D mira;

	


	// Use this for initialization
	public  void Start () {
		mainCamTransform = Camera.main.transform;
		buton.active=false;
	}
	
	// Update is called once per frame
	public  void Update () {
		RaycastHit hit;
		if (Physics.Raycast(mainCamTransform.transform.position,mainCamTransform.transform.forward,out hit,distancia,rayMask))
		{
			if(hit.collider.gameObject.tag=="msm")
			{
				
					buton.active=true;
					foreach(Touch touch in Input.touches)
					{
						// Only the Began phase counts, so a held finger sends the message once.
						if(touch.phase==TouchPhase.Began && buton.HitTest(touch.position))
						{
							hit.collider.SendMessage("PickUpItem");
						}
					}
			}
			else
			{
					buton.active=false;
			}
		}
		else
		{
			buton.active=false;
		}
	}
}
