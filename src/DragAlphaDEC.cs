/*
 * Fades out a sprite while a dragged tool is rubbed over a rectangle. Each drag frame inside
 * minX..maxX and minY..maxY (bounds exclusive) adds 0.005 to alphaVar, sets the sprite's alpha to
 * 1 minus alphaVar, and keeps the sound playing. Once alphaVar passes 1, the sound stops, stars
 * play and actionName is sent to targetObject. That happens just once, because chk stays set.
 * Releasing returns the tool to its start position.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class DragAlphaDEC : MonoBehaviour{
	public float minX;
	public float minY;
	public float maxX;
	public float maxY;

	public static Vector3 setPosOnUP;
	public string actionName;
	public tk2dSprite spr;
	public bool toolAnimation;
	public AudioSource sound;
	public ParticleSystem stars;
	public GameObject targetObject;

// look that actionName = name of function 
 
	bool chk;
	float alphaVar;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	private Vector3 screenPoint;
	private Vector3 offset;
	void OnMouseDown() {
			gameObject.transform.GetComponent<Renderer> ().sortingOrder = 20;
			// Raised to 200 so the stars draw over the held tool at order 20.
			stars.GetComponent<Renderer>().sortingOrder =200;

		// Store the offset between the  mouse  and the GameObject  
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
		setPosOnUP = gameObject.transform.position;
		if(ActionDownEvent != null){
		   ActionDownEvent();
		}
   	}
	 

	void OnMouseDrag(){
		      
				Vector3 newScreenPos  = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
				// Update the position of the GameObject
				Vector3 newWorldPos = Camera.main.ScreenToWorldPoint(newScreenPos) + offset;
				transform.position = newWorldPos; 
		if (gameObject.transform.position.x > minX) {
			if (gameObject.transform.position.y > minY) {
				if (gameObject.transform.position.x<maxX) {
					 if(gameObject.transform.position.y<maxY) {
						if(!chk) {
						if ( alphaVar > 1) {
                              chk = true;
							sound.Stop();
							stars.Play();
							alphaVar = 1;
							if(targetObject && !actionName.Equals(string.Empty)){
								targetObject.SendMessage(  actionName );
							}
				}
						else
						{
						// Example: starting from 0, about 200 in-area drag frames bring alphaVar
						// to 1 and the sprite to fully transparent; the next frame past 1 triggers
						// the finish branch.
						alphaVar  =  alphaVar + 0.005f ;
						if(!sound.isPlaying){sound.Play();}	
						spr.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1-alphaVar); 
				
					}
						}
					}
				}
			}
		}
		
		if(ActionMoveEvent!=null){
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp() {
			gameObject.transform.GetComponent<Renderer>().sortingOrder=10;

			Cursor.visible = true;
		gameObject.transform.position =  setPosOnUP;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
	}
