/*
 * Drags this object only horizontally along a fixed y with z forced to 0, and returns it to its
 * starting position on release.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragKnife : MonoBehaviour
{
	public  event System.Action ActionDownEvent;
	public  event System.Action ActionMoveEvent;
	public  event System.Action ActionUpEvent;
	/// <summary>
	/// Static, so it is shared by every DragKnife; each press overwrites it, and release restores
	/// the position saved by the most recent press.
	/// </summary>
	public static Vector3 setPosOnUP;
	private Vector3 screenPoint;
	private Vector3 offset;
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0.0f));
		Cursor.visible=false;
		setPosOnUP = gameObject.transform.position;
		gameObject.transform.GetComponent<Renderer>().sortingOrder = 10;
		if(ActionDownEvent!=null)
		{
			ActionDownEvent();
		}
	}
	void OnMouseDrag()
	{
		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0.0f);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = new Vector3(curPosition.x,-(2.883171f),0.0f);
		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}
	}
	void OnMouseUp()
	{
		gameObject.transform.position = setPosOnUP;
		gameObject.transform.GetComponent<Renderer>().sortingOrder = 10;
		Cursor.visible=true;
		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}
}
