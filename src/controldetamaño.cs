/*
 * Forces esqueleto's local scale back to (1, 1, 1) every frame.
 */
using UnityEngine;

[System.Serializable]
public class controldetamaño : MonoBehaviour {
	public GameObject esqueleto;
	public void  Update (){
		// localScale returns a Vector3 struct copy, so each axis edit has to be written back.
		Vector3 scaleX = this.esqueleto.transform.localScale;
		scaleX.x = 1;
		this.esqueleto.transform.localScale = scaleX;
		Vector3 scaleY = this.esqueleto.transform.localScale;
		scaleY.y = 1;
		this.esqueleto.transform.localScale = scaleY;
		Vector3 scaleZ = this.esqueleto.transform.localScale;
		scaleZ.z = 1;
		this.esqueleto.transform.localScale = scaleZ;
	}
}
