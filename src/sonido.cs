using UnityEngine;

public class sonido : MonoBehaviour {
	public AudioClip[] jumpSounds;
	public AudioSource soundSystem;
	// Update is called once per frame
	public  void Update () {
		
		if(Input.GetKeyDown("space")){
			JumpSoundPlay();
		}
	}
	
	public  void JumpSoundPlay(){
		int nowSound;
		if(jumpSounds.Length>0){
			// Random.Range with ints excludes the upper bound, so with 3 clips this picks 0, 1 or 2.
			nowSound=Random.Range(0,jumpSounds.Length);
		}
		else
		nowSound=0;
		// BroadcastMessage reaches PlaySound on soundSystem's object and its children.
		soundSystem.BroadcastMessage("PlaySound",jumpSounds[nowSound]);
	}
}
