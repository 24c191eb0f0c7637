/*
 * Lets the user drag this object with the mouse and fades in spr while the object sits strictly
 * inside the minX..maxX, minY..maxY rectangle. Each drag frame inside adds a little alpha and
 * keeps the sound looping. Once alpha passes 1.0, the fade finishes a single time: it stops the
 * sound, plays stars and sends actionName to targetObject. sound, stars and spr have no null
 * checks, so they must be assigned.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragAlphaIN : MonoBehaviour
{
	public float minX, minY, maxX, maxY;
	public string actionName;
	public  event System.Action ActionDownEvent;
	public  event System.Action ActionMoveEvent;
	public  event System.Action ActionUpEvent;
	public tk2dSprite spr;
	public AudioSource sound;
	public ParticleSystem stars;
	public GameObject targetObject;
	/// <summary>
	/// Set when the fade finishes and never cleared, so the fade and the message happen at most
	/// once per component.
	/// </summary>
	bool chk;
	float alphaVar;
	private Vector3 screenPoint;
	private Vector3 offset;
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible=false;
	
		if(ActionDownEvent!=null)
		{
			ActionDownEvent();
		}
	}
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		if(gameObject.transform.position.x>minX)
		{
			if(gameObject.transform.position.y>minY)
			{
				if(gameObject.transform.position.x<maxX)
				{
					if(gameObject.transform.position.y<maxY)
					{
						if(!chk)
						{
							if(alphaVar>1.0f)
							{
								chk=true;
								sound.Stop();
								stars.Play();
								alphaVar=1.0f;
								if(targetObject!=null&&!actionName.Equals(string.Empty))//do not left action name empty
								{
									targetObject.SendMessage(actionName);
								}
							}
							else
							{
							// At 0.005 per frame inside the rectangle, alpha passes 1.0 after
							// about 200 drag frames; frames outside the rectangle add nothing.
							alphaVar+=0.005f;
							if(!sound.isPlaying)
							{
								sound.Play();
							}
							spr.transform.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f+alphaVar);
							}
						}
						
					}
				}
			}
		}
		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}
	}
	void OnMouseUp()
	{
		Cursor.visible=true;

		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}
}
