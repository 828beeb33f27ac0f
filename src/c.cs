/*
 * Toggles the door animation when the player is within distToOpen of the button, is looking at it
 * and clicks an object named "puerta". isOpen alternates between the open and close clips.
 */
using UnityEngine;

[System.Serializable]
public class c : MonoBehaviour {

	// Check if an object is in the field of vision of the camera
	public GameObject doorObj;
	public bool isOpen;
	public float distToOpen = 4;	// distance in which activating switch will operate the door
	public Transform playerTransform;
	public Transform cameraTransform;
	public Transform buttonTransform;


	public virtual void Start () 
	{
		playerTransform = GameObject.FindWithTag("Player").transform;
		cameraTransform = GameObject.FindWithTag("MainCamera").transform;
	}
	
	public virtual void Update () 
	{
		float fov = 0;
		if (Vector3.Distance(playerTransform.position, buttonTransform.position) <= distToOpen)
		{
			// Gives the angle from the button centre to a point offset along the camera's right by
			// the button's scale magnitude, roughly the button's angular half-width.
			fov = Vector3.Angle(buttonTransform.position - cameraTransform.position, buttonTransform.position +
			                    (cameraTransform.right * buttonTransform.localScale.magnitude) - 
			                    cameraTransform.position);
			// Passes only while the camera forward lies inside that angle.
			if (Vector3.Angle(buttonTransform.position - cameraTransform.position, cameraTransform.forward) <= fov)
			{
				if (Input.GetMouseButtonDown(0))
				{
					Ray ray = camera.ScreenPointToRay(Input.mousePosition);
					RaycastHit hit = new RaycastHit();
					if (Physics.Raycast(ray, out hit)){
						if (hit.transform.name == "puerta"){
							if (!isOpen)
							{
								doorObj.animation.Play("abrir");
								isOpen = true;
							}
							else
							{
								doorObj.animation.Play("cerrar");
								isOpen = false;
							}
						}
					}
				}
			}
		}
	}
}
