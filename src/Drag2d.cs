/*
 * Drags an object with the mouse, storing its start position and sorting order in statics shared
 * by all instances. An object named anesthesiaPipe gets extra handling. While it is held, its
 * running tween is stopped and its Rigidbody2D rotation is locked. On release the lock is lifted
 * and it rotates back at speed 60 to the angle it had when picked up.
 */
using UnityEngine;
using System.Collections;
using System;
[RequireComponent(typeof(BoxCollider2D))]
public class Drag2d : MonoBehaviour{
	public static Vector2 setPosOnUP;
	public Vector2 dummLensPos;
	
	public static int z;
	int counter;
	bool once;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	private Vector3 screenPoint;
	private Vector3 offset;
	public static float lastAngle;
	void OnMouseDown() {
		
		// Store the offset between the  mouse  and the GameObject  
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
		setPosOnUP = gameObject.transform.position;
		z = gameObject.transform.GetComponent<Renderer>().sortingOrder;
		
		if (gameObject.transform.name == "anesthesiaPipe") {
			if (gameObject.GetComponent<iTween> () != null && gameObject.GetComponent<iTween> ().isRunning == true) {
				iTween.Stop (gameObject);
			}
			gameObject.GetComponent<Rigidbody2D> ().fixedAngle = true;
			// Saved in a static so OnMouseUp can turn the pipe back to this angle.
			lastAngle =  gameObject.transform.eulerAngles.z ;
		}
		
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
	
	void OnMouseUp () {
		counter = 0;

		if (gameObject.transform.name == "anesthesiaPipe") {
			gameObject.GetComponent<Rigidbody2D> ().fixedAngle = false;
			iTween.RotateTo(gameObject, iTween.Hash("z", lastAngle , "speed",60,"easeType", iTween.EaseType.linear));

		}
		once = false;
		Cursor.visible = true;

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}

						
	}


	IEnumerator onAct(){
		// After 1.5 s, if indC2 is tagged 1, it is retagged 100 so this does not repeat until the
		// tag changes again, and its moveIndication is enabled.
		yield return new WaitForSeconds (1.5f);
		if (GameObject.Find ("indC2").tag == "1") {
			Debug.Log ("ayaayayaay");
			GameObject.Find ("indC2").tag = "100";
			GameObject.Find ("indC2").GetComponent<moveIndication> ().enabled = true;
		}
	}
	}
