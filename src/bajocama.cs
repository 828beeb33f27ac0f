using UnityEngine;

/// <summary>
/// Start and Update are empty, so this component adds no behaviour.
/// </summary>
public class bajocama : MonoBehaviour {

	
	// Metodo start inicaliza par metros de comportamiento
	void Start () {
	
	}
	
	// Metodo Update se llama a cada marco
	void Update () {
	
	}
}
