/*
 * Each frame schedules sonido for destruction tiempo seconds later.
 */
using UnityEngine;
[System.Serializable]
public class destruir : MonoBehaviour
{
	public float tiempo;
	public GameObject sonido;

	public void Update (){
		Destroy (sonido, tiempo);
  	}
}
