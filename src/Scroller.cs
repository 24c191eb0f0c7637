using UnityEngine;

//A 2d Object Dragger script that restrict dragging distances and notify the delegates once dragging begins , ends and in-between.
// You may add this scrip to any 2d sprite or ui object with collider.

[RequireComponent (typeof(BoxCollider))]
//every singal frame is catched by onMouseDrag and it executes helps in movement
//mouse position targents to the oject and x means here that it makes possible to move in horizontal only 
public class Scroller : MonoBehaviour
{
	/// <summary>
	/// These events are raised without arguments, so listeners must read the object's state
	/// themselves.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	public float Max_X ; 
	public float Min_X ;
	bool isSoapPress;
	public static Vector2 setPosOnUP;

	Vector3 screenPoint;
	Vector3 offset;
	/// <summary>
	/// The offset between the object and the pointer in world space keeps the grab point under the
	/// pointer, so the object does not snap its centre to it.
	/// </summary>
	private void OnMouseDown () {
		//finds the position in a worlds camera
		//execute when the mouse left button is pressed on only on the first frame
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		//hiding the mouse cursor while draging
		Cursor.visible = false;
		Debug.Log("tpuchDown");

		//EVENT FOR CHANGING POP DOWN MESSAGE
		if(ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	/// <summary>
	/// A drag target outside Min_X..Max_X is dropped, not clamped. With limits -2..2 and a target x
	/// of 2.5, the object stays at its last accepted x, say 1.9.
	/// </summary>
	private void OnMouseDrag()
	{
		//declaring mouses frame in a certain camera
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		//sending the object to the mouses position and hold it until the mouse is done 
		Vector3 pos = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		//declaring the screen limit
		if (pos.x >= Min_X && pos.x <= Max_X)
		{ 
			Debug.Log("movig");
			//to move only in horizontal we use  x co-ordinates only 
			transform.position = new Vector2(pos.x,transform.position.y);
		}

		// This fires every drag frame, including frames where the limit check left the object in
		// place.
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}

	}

	private void OnMouseUp()
	{

		Debug.Log("tpuch Up");
		// This shows the cursor again, which OnMouseDown hid.
		Cursor.visible = true;

		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}

}
