/*
 * Drives a character's animations. Start loops every clip, sets the death clip to play once and
 * crossfades to idle. Matar stops all clips and crossfades to animDead.
 */
using System;
using UnityEngine;

[System.Serializable]
public class hombre : MonoBehaviour {
	public GameObject auv;
	public string animIdle;
	public string animDead;
	public void  Start () {
		this.auv.animation.wrapMode = WrapMode.Loop;
		// Layer -1 puts idle below clips on layer 0, so any other clip blends over it.
		this.auv.animation["idle"].layer = -1;
		this.auv.animation[animDead].wrapMode = WrapMode.Once;
		SetSpeed(0.0f);
			}
			
	public void Matar () {
		SetSpeed(1.0f);
		auv.animation.Stop();
		this.auv.animation.CrossFade(animDead);
		}	
							
	/// <summary>
	/// Any speed above zero picks walk; zero or a negative value picks idle.
	/// </summary>
	public void  SetSpeed ( float  speed  ){
	 if (speed > 0.0f)
            this.auv.animation.CrossFade("walk");
        else
            this.auv.animation.CrossFade("idle");

	}
}
