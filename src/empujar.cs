/*
 * When the controller bumps a rigidbody in the frame E goes down, sets that body's velocity along
 * the horizontal move direction, scaled by potencia over its mass.
 */
using UnityEngine;

[System.Serializable]
public class empujar : MonoBehaviour
{
	public float potencia;

	public void OnControllerColliderHit (ControllerColliderHit hit)
	{
		Rigidbody body = hit.collider.attachedRigidbody;
		var force = new Vector3 (hit.moveDirection.x, 0, hit.moveDirection.z);

		if (body != null && Input.GetKeyDown ("e"))
			body.velocity = force * potencia / body.mass;
	}
}
