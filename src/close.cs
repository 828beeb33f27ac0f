/*
 * Every frame, scans the active touches; a touch that begins over the paper GUITexture destroys
 * doc, doc1 and this object together.
 */
using System;
using UnityEngine;
[Serializable]
public class close : MonoBehaviour
{
	public GameObject doc;
	public GameObject doc1;
	public GUITexture paper;
	
	public virtual void Update() 
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began && paper.HitTest(touch.position))
			{
				UnityEngine.Object.Destroy(doc);
				UnityEngine.Object.Destroy(doc1);
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
}
