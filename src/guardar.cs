/*
 * On Start, clears the saved-game list and stores it, then saves the scene as Guardado.
 */
using UnityEngine;




public class guardar : MonoBehaviour {
	
	
	// Use this for initialization
	public  void Start () {
		LevelSerializer.SavedGames.Clear();
        LevelSerializer.SaveDataToPlayerPrefs();
		LevelSerializer.SaveGame("Guardado");
	}

}
