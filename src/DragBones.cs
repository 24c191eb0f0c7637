/*
 * Drags this sprite as a temporary, enlarged pick-up. Mouse down saves the position, shows the
 * sprite at full scale and raises its sorting order to 130. Mouse up always returns it to the
 * saved spot at half scale with order 110. Each handler raises its event after its own work.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragBones : MonoBehaviour
{
	public  event System.Action ActionDownEvent;
	public  event System.Action ActionMoveEvent;
	public  event System.Action ActionUpEvent;
	bool isChange;
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 setPosUp;
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible=false;
		gameObject.transform.GetComponent<Renderer>().sortingOrder = 130;
		// Overwritten on every press, so a release always restores the position of the latest
		// press.
		setPosUp = gameObject.transform.position;
		gameObject.GetComponent<tk2dSprite>().scale = new Vector2(1.0f,1.0f);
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
	
		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}
	}
	void OnMouseUp()
	{
		gameObject.transform.GetComponent<Renderer>().sortingOrder = 110;
	
		gameObject.transform.position = setPosUp;

		gameObject.GetComponent<tk2dSprite>().scale = new Vector2(0.5f,0.5f);
		Cursor.visible=true;

		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}
}
