/*
 * Each frame casts a ray forward from the main camera, up to distancia and on rayMask layers. On
 * an object tagged Usable it shows buton, and pressing P sends PickUpItem to that object.
 * Otherwise buton is hidden.
 */
using UnityEngine;




public class usablePC : MonoBehaviour {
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
			if(hit.collider.gameObject.tag=="Usable")
			{
				
					buton.active=true;
					// GetKeyDown is true only in the frame the key goes down.
					if(Input.GetKeyDown("p"))
						hit.collider.SendMessage("PickUpItem");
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
