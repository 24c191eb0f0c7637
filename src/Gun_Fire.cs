/*
 * On mouse release over its collider, stops the Gun1 and Gun2 animations, shows the cursor, and
 * raises ActionUpEvent when it has subscribers.
 */
using System;
using UnityEngine;

[RequireComponent(typeof (BoxCollider))]
public class Gun_Fire : MonoBehaviour
{
	public event Action ActionUpEvent;

	private void OnMouseUp()
	{
		print ("OnMouseUp");
		if (GameObject.Find ("Gun1")) 
		{
			GameObject.Find ("Gun1").GetComponent<Animation>().Stop();
			GameObject.Find ("Gun2").GetComponent<Animation>().Stop();
		}
		Cursor.visible = true;
		if (ActionUpEvent != null)
			ActionUpEvent();
	}
}
