/*
 * Any collider entering this trigger, with no tag check, loads the scene "loading 7".
 */
using System;
using UnityEngine;
[Serializable]
public class next1 : MonoBehaviour
{
	public virtual void OnTriggerEnter() => Application.LoadLevel("loading 7");
}
