/*
 * Lets the player drag an object with the mouse. Pressing plays a click sound and star particles
 * at the object, then stores the pointer offset and the start position. Dragging follows the
 * mouse, and releasing snaps the object back to where it started. Listeners can hook each phase
 * through the three events.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour{
	public static Vector3 setPosOnUP;

	public static int z;
	int counter;
	bool once;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
 	private Vector3 screenPoint;
	private Vector3 offset;
	

	void OnMouseDown() {
		GameObject.Find("button_click").GetComponent<AudioSource>().Play();

		GameObject.Find("Stars").transform.position = gameObject.transform.position;
		GameObject.Find("Stars").GetComponent<ParticleSystem>().Play();
		// Store the offset between the  mouse  and the GameObject  
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
		// Static, so every Drag instance shares it; OnMouseUp reads it to send the object back
		// here.
		setPosOnUP = gameObject.transform.position;
		// Raised to 20 while held so it draws above others, then set to 10 on release.
		gameObject.transform.GetComponent<Renderer>().sortingOrder = 20;
		if(ActionDownEvent != null){
		   ActionDownEvent();
		}
   	}
	 

	void OnMouseDrag(){
		      
				Vector3 newScreenPos  = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
				// Update the position of the GameObject
				Vector3 newWorldPos = Camera.main.ScreenToWorldPoint(newScreenPos) + offset;
				transform.position = newWorldPos; 

		if(ActionMoveEvent!=null){
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp() {
		transform.position =  setPosOnUP;

		gameObject.transform.GetComponent<Renderer>().sortingOrder = 10;
			Cursor.visible = true;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}

	}
