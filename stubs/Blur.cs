// Stand-in for the Blur image effect: a camera component that blurs the screen while enabled.
// The scripts only switch it on and off; nothing is drawn here.
using UnityEngine;

public class Blur : MonoBehaviour {
}
