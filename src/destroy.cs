/*
 * When a collider tagged "Enemy" enters, destroys soldier and this object.
 */
using UnityEngine;

[System.Serializable]
public class destroy : MonoBehaviour {
	public GameObject soldier;
	public void  OnTriggerEnter ( Collider col  ){
		if ( col.tag == "Enemy" ) {
			Object.Destroy ( soldier );
			Object.Destroy ( gameObject );
		}
	}
}
