/*
 * Animates a flame sprite sheet, flickers its light and keeps the flame turned toward the object
 * tagged "Player". Start must find the player before Update runs, and Update works only while the
 * flame object is active.
 */
using UnityEngine;

[System.Serializable]
public class Candle : MonoBehaviour {
	public int uvAnimationTileX;
	public int uvAnimationTileY;
	public float framesPerSecond;
	public GameObject flame;
	public Light flameLight;
	public bool flameEnabled;
	GameObject player;
	/// <summary>
	/// Defaults give a 24-column, 1-row sheet played at 10 frames per second.
	/// </summary>
	public Candle (){
		uvAnimationTileX = 24;
		uvAnimationTileY = 1;
		framesPerSecond = 10.0f;
	}
	public void  Start (){
		player = GameObject.FindWithTag ( "Player" );
	}
	public void  Update (){
		if ( flame.activeSelf ) {
			// With the defaults at Time.time 3.5, this gives frame 35, which wraps to 11. The
			// offset is then (11/24, 0), so row 0 maps to the top of the texture.
			int index = ((int)((Time.time * this.framesPerSecond)));
			index %= ( uvAnimationTileX * uvAnimationTileY );
			Vector2 size = new Vector2 ( (1.0f / uvAnimationTileX) , (1.0f / uvAnimationTileY) );
			int uIndex = (index % uvAnimationTileX);
			int vIndex = (index / uvAnimationTileX);
			Vector2 offset = new Vector2 ( ((uIndex * size.x)) , ((1.0f - size.y) - (vIndex * size.y)) );
			flame.renderer.material.SetTextureOffset ( "_MainTex" , offset );
			flame.renderer.material.SetTextureScale ( "_MainTex" , size );
			float randStart = Random.value;
			// Rolls of 0.7 or below keep the previous intensity.
			if ( randStart > 0.7f )  flameLight.intensity = randStart;
			flame.transform.LookAt ( player.transform );
		}
	}
	public void  EnableFlame (){
		flame.SetActive ( true );
		flameEnabled = true;
	}
}
