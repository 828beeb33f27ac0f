using UnityEngine;

[System.Serializable]
public class controldetamaño : MonoBehaviour {
	public GameObject esqueleto;
	/// <summary>
	/// Every frame, localScale is set to (1,1,1) one axis at a time, which overrides any other
	/// scaling of esqueleto.
	/// </summary>
	public void  Update (){
		int sizeX = 1;
		Vector3 scaleX = this.esqueleto.transform.localScale;
		scaleX.x = sizeX;
		this.esqueleto.transform.localScale = scaleX;
		int sizeY = 1;
		Vector3 scaleY = this.esqueleto.transform.localScale;
		scaleY.y = sizeY;
		this.esqueleto.transform.localScale = scaleY;
		int sizeZ = 1;
		Vector3 scaleZ = this.esqueleto.transform.localScale;
		scaleZ.z = sizeZ;
		this.esqueleto.transform.localScale = scaleZ;
	}
}
