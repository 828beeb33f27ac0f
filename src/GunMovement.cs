/*
 * Makes the object sway with mouse movement. Each frame the mouse axis deltas are scaled, clamped
 * and added to the rest pose captured in Start, and the transform eases toward that target pose.
 * Start must run first so the rest pose and the hip values are in place.
 */
using UnityEngine;

[System.Serializable]
public class GunMovement : MonoBehaviour
{
	// Normal position
	
	
	private float amount = 0.06f;
	private float maxAmount = 0.07f;
	public float hipAmount = 0.06f;
	public float hipMaxAmount = 0.07f;
	public float smooth = 6;
	private Vector3 defPosition;
	
	//Camera View 
	private float Angle;
	private float maxAngle;
	public float hipAngle = 2;
	public float hipMaxAngle = 5;
	
	public float aimAngle = 0.5f;
	public float aimMaxAngle = 0.9f;
	
	private Quaternion defRotation;
	
	
	public virtual void Start()
	{
		defPosition = transform.localPosition;
		defRotation = transform.localRotation;
		amount = hipAmount;
		maxAmount = hipMaxAmount;
		Angle = hipAngle;
		maxAngle = hipMaxAngle;
	}
	
	public virtual void Update()
	{
		SwayPosition();
		SwayRotation();
	}
	
	public virtual void SwayPosition()
	{
		// Negated so the gun trails against the motion; Mouse X of 2 gives -0.12, which is clamped
		// to -0.07.
		var moveX = -Input.GetAxis("Mouse X") * amount;
		var moveY = -Input.GetAxis("Mouse Y") * amount;
		
		if (moveX > maxAmount)
			moveX = maxAmount;
		if (moveX < -maxAmount)
			moveX = -maxAmount;
			
		if (moveY > maxAmount)
			moveY = maxAmount;
		if (moveY < -maxAmount)
			moveY = -maxAmount;

		var newPosition = new Vector3(defPosition.x + moveX, defPosition.y + moveY, defPosition.z);
		// Each frame covers the fraction deltaTime*smooth of the gap; once that product reaches 1,
		// Lerp clamps it and the gun snaps to the target.
		transform.localPosition = Vector3.Lerp(transform.localPosition, newPosition, Time.deltaTime * smooth);		
	}
	
	public virtual void SwayRotation()
	{
		// Vertical mouse movement drives pitch, and horizontal drives yaw and an opposite roll.
		// With Angle 2 and Mouse X of 3, yaw 6 and roll -6 clamp to 5 and -5.
		var moveX = -Input.GetAxis("Mouse Y") * Angle;
		var moveY = Input.GetAxis("Mouse X") * Angle;
		var moveZ = -Input.GetAxis("Mouse X") * Angle;
		
		if (moveX > maxAngle)
			moveX = maxAngle;
		if (moveX < -maxAngle)
			moveX = -maxAngle;
			
		if (moveY > maxAngle)
			moveY = maxAngle;
		if (moveY < -maxAngle)
			moveY = -maxAngle;
		
		if (moveZ > maxAngle)
			moveZ = maxAngle;
		if (moveZ < -maxAngle)
			moveZ = -maxAngle;
			
		var newRotation = Quaternion.Euler(defRotation.eulerAngles.x + moveX, defRotation.eulerAngles.y + moveY, defRotation.eulerAngles.z + moveZ); 
		transform.localRotation = Quaternion.Lerp(transform.localRotation, newRotation, Time.deltaTime * smooth);
	}
}
