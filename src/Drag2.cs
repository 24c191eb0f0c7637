/*
 * Drags a shape with the mouse and plays a bounce and hand animation on release. Pressing hides
 * three grandchildren, moves the ShapePar particles onto this object, stops any running tween, and
 * records position and sorting order in statics. Releasing restores the order, restarts
 * RandomMovement and RotatoryLoop, and runs ShapeAniEffect, which then starts StopHandAni. The
 * hierarchy needs a first child with at least four children, and a second child with a
 * tk2dSpriteAnimator.
 */
using UnityEngine;
using System.Collections;
using System;
[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour{
	public static Vector2 setPosOnUP2;

	public static int z;
	int counter;
	bool once;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	private Vector3 screenPoint;
	private Vector3 offset;

	void OnMouseDown() {
		GameObject parObj = gameObject.transform.GetChild (0).gameObject;
		GameObject obj1 = parObj.transform.GetChild (1).gameObject;
		GameObject obj2 = parObj.transform.GetChild (2).gameObject;
		GameObject obj3 = parObj.transform.GetChild (3).gameObject;
		obj1.SetActive (false);
		obj2.SetActive (false);
		obj3.SetActive (false);

		// Parenting ShapePar here makes the particles follow the shape during the drag.
		GameObject.Find("ShapePar").transform.parent = gameObject.transform;
		GameObject.Find("ShapePar").transform.position = gameObject.transform.position;
		GameObject.Find("ShapePar").GetComponent<ParticleSystem>().Play();

		// Store the offset between the  mouse  and the GameObject  
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, gameObject.transform.position.z));
		Cursor.visible = false;
		setPosOnUP2 = gameObject.transform.position;
		// Kept in a static shared by all Drag2 instances and written back to the renderer in
		// OnMouseUp.
		z = gameObject.transform.GetComponent<Renderer>().sortingOrder;
		// Stops any tween so it does not fight the mouse-driven position.
		if (gameObject.GetComponent<iTween> () != null && gameObject.GetComponent<iTween> ().isRunning == true) {
			iTween.Stop (gameObject);
		}

		if(ActionDownEvent != null){
			ActionDownEvent();
		}
			
	}
	 

	void OnMouseDrag(){
		      
		Vector3 newScreenPos  = new Vector3(Input.mousePosition.x, Input.mousePosition.y, gameObject.transform.position.z);
		// Update the position of the GameObject
		Vector3 newWorldPos = Camera.main.ScreenToWorldPoint(newScreenPos) + offset;
		transform.position = newWorldPos; 

		if(ActionMoveEvent!=null){
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp() {

		GameObject.Find("ShapePar").GetComponent<ParticleSystem>().Stop();
		gameObject.transform.GetComponent<Renderer>().sortingOrder = z;
		gameObject.GetComponent<RandomMovement> ().StartAgainMovement ();
		gameObject.GetComponent<RotatoryLoop> ().StartAgainRotation ();

		Cursor.visible = true;
		

			if(ActionUpEvent!=null){
					ActionUpEvent();
				}
		StartCoroutine (ShapeAniEffect (gameObject));
	}

	IEnumerator ShapeAniEffect(GameObject obj){
		
		obj.GetComponentInChildren<tk2dSpriteAnimator>().Play("ShapeHand2");
		Vector2 pos = obj.transform.position;
		// Raises the object 0.5 units over 0.3 s; the wait lets that finish before it moves back
		// to the saved y.
		iTween.MoveTo(obj, iTween.Hash("y", (obj.transform.position.y + 0.5), "time", 0.3f, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(obj, iTween.Hash("y", pos.y, "time", 0.3f, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		obj.GetComponentInChildren<tk2dSpriteAnimator>().StopAndResetFrame();
		yield return new WaitForSeconds(1f);
		obj.GetComponentInChildren<tk2dSpriteAnimator>().Play("ShapeHand");

		// Objects tagged Cin are also reset to a -10 degree tilt, and their rotation and movement
		// loops are restarted.
		if (obj.tag.Equals ("Cin")) {
			iTween.Stop (obj);
			obj.transform.eulerAngles = new Vector3 (0f, 0f, -10f);

			obj.GetComponent<RotatoryLoop> ().StartAgainRotation ();
			obj.GetComponent<RandomMovement> ().StartAgainMovement ();
		}
		StartCoroutine (StopHandAni (obj));
	}

	IEnumerator StopHandAni(GameObject obj){
		// Five seconds after the hand animation restarts, stops and resets the animator on the
		// object's second child.
		yield return new WaitForSeconds (5f);
		obj.transform.GetChild (1).GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
	}

	}
