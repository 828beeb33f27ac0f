/*
 * PickUpItem loads the scene named "loading 8".
 */
using UnityEngine;

[System.Serializable]
public class next2 : MonoBehaviour {
	public void  PickUpItem (){
		Application.LoadLevel ( "loading 8" );
	}
}
