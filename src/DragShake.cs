/*
 * Lets the player drag this object with the mouse while keeping it inside a fixed world-space box,
 * and hides the cursor for the length of the drag. OnMouseDown stores the offset between the
 * object and the pointer, and OnMouseDrag reapplies it each frame. OnMouseUp shows the cursor
 * again, and each of the three steps raises its matching event for listeners.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragShake : MonoBehaviour
{
	public static Vector2 setPosOnUpMeat;
	public static Vector2 setPosOnUpPoop;
	public static Vector2 setPosOnUpOnion;
	public static Vector2 setPosOnUpBread;
	public static Vector2 setPosOnUpShoe;
	public static Vector2 setPosOnUpCheese;
	private bool isChange;
	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	private Vector3 screenPoint;

	private Vector3 offset;

	private void OnMouseDown()
	{
		this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
		Cursor.visible = false;
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
	}

	private void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + this.offset;
		// A move that would leave the box is dropped for that frame, so the object stays at its
		// last in-range position, but the move event still fires.
		if (curPosition.x < 1.926316 && curPosition.x > -2.001303 && curPosition.y > -3.518781 && curPosition.y < 3.447724)
		{
			base.transform.position = curPosition;
		}
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{
		Cursor.visible = true;
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
	}
}
