/*
 * Pause screen. While the component is enabled, Update mutes audio and holds time at zero every
 * frame. OnGUI offers a save button, which works once per pause through guardo and saves under
 * gameName, and a resume button. Resume restores volume and time, shows left and joy, and disables
 * the component so that Update stops pausing again.
 */
using UnityEngine;

public class guardar1 : MonoBehaviour {
    public string gameName = "AutoSave";
    public float tiempo;
    public string save = "SAVE";
    public string resume;
    public GUIStyle Boton;
    public bool guardo;
    public GameObject left;
    public GameObject joy;
    public bool reanudar;
    // Use this for initialization
    public void Start() {
        guardo = true;
        reanudar = false;


    }

    // Update is called once per frame
    public void Update() {
        AudioListener.volume = 0;
        
      
        Time.timeScale = 0;
    }

    public void OnGUI() {

        if (guardo == true) {

            if (GUI.Button(new Rect((Screen.width - 300) / 2, (Screen.height - 1) / 2, 300, 50), save, Boton)) {

                LevelSerializer.SaveGame(gameName);
                guardo = false;
            }
        }


        if (GUI.Button(new Rect((Screen.width - 300) / 2, (Screen.height - 150) / 2, 300, 50), resume, Boton)) {
            AudioListener.volume = 1;
            
            Time.timeScale = 1;
            left.active = true;
            joy.active = true;
            guardo = true;

            // Disabling the component stops both Update and OnGUI until something re-enables it.
            enabled = false;
           
        

        }
    }
}
