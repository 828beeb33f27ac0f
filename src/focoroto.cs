/*
 * Flickers luz by switching it on or off every frame from a random roll.
 */
using UnityEngine;

[System.Serializable]
public class focoroto : MonoBehaviour {
	public Light luz;
	public float flickerSpeed;
	public void  Start (){
	}
	public void  Update (){
		float randStart = Random.value;
		// Random.value lies in [0, 1], so flickerSpeed 0.8 leaves the light off about 20% of
		// frames.
		if ( randStart > this.flickerSpeed ) luz.light.enabled = false;
		else  luz.light.enabled = true;
	}
}
