/*
 * Opens or closes puerta in turn per PickUpItem, playing the matching animation and a random clip,
 * and messaging paciente Door010 after opening or Door09 after closing. Abrir and Cerrar move
 * straight to one state with a crossfade and a sound but skip the message to paciente.
 */
using UnityEngine;

public class puerta8 : MonoBehaviour {
	
	public GameObject puerta;
	public string abrirAnim;
	public string cerrarAnim;
	public bool abierto;
	public AudioClip[] jumpSounds; // variable declaration
	public AudioSource soundSystem;
	public AudioClip[] jumpSounds1;
	public AudioSource soundSystem1;
	public GameObject paciente;

void Start () 
	{
		abierto = true;
	}
	
	void PickUpItem() 								
	{
		if(abierto == true)
		{
			puerta.animation.Play(abrirAnim);
			JumpSoundPlay();
			paciente.SendMessage("Door010");
			abierto = false;
		}
		else 
		{
			puerta.animation.Play(cerrarAnim);
			JumpSoundPlay1();
			paciente.SendMessage("Door09");
			abierto = true;
		}
	} 
	
	void JumpSoundPlay () {      
		int randomIndex = 0;
		if (jumpSounds.Length > 0)
		{
			randomIndex = Random.Range(0, jumpSounds.Length); 
			soundSystem.BroadcastMessage("PlaySound", jumpSounds[randomIndex]); 
		}
	}  
	
	void JumpSoundPlay1 () {      
		int randomIndex = 0;
		if (jumpSounds1.Length > 0)
		{
			randomIndex = Random.Range(0, jumpSounds1.Length); 
			soundSystem1.BroadcastMessage("PlaySound", jumpSounds1[randomIndex]); 
		}
	}

		
	void Abrir ()
	{
		abierto = false;
		JumpSoundPlay();
		puerta.animation.CrossFade(abrirAnim);
	}
	
	/// <summary>
	/// Sets abierto true so the next PickUpItem opens again; no Door09 message is sent from here.
	/// </summary>
	void Cerrar ()
	{
		abierto = true;
		JumpSoundPlay1();
		puerta.animation.CrossFade(cerrarAnim);
	}
	
}
