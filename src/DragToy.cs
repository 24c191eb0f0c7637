/*
 * Drags toy sprites with the pointer and always returns them to where the press began. Scale, draw
 * order and linked helper sprites change according to the name family the object belongs to:
 * bbtoy, toy, mtoy, btoy, btoyy and rToy, each numbered 1 to 8 and looked up with GameObject.Find.
 * OnMouseDown resizes the object and raises it above the others, and OnMouseDrag follows the
 * pointer with no limits. OnMouseUp restores the start position, scale 1 and the resting sort
 * orders.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragToy : MonoBehaviour
{
	/// <summary>
	/// Shared by every DragToy, so it holds the start position of the most recent press; OnMouseUp
	/// moves whichever object is released back to it.
	/// </summary>
	public static Vector3 setPosOnUP;
	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	private Vector3 screenPoint;

	private Vector3 offset;

	private void OnMouseDown()
	{
		this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
		Cursor.visible = false;
		DragToy.setPosOnUP = base.gameObject.transform.position;
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
		// Both named animated toys stop and show their first frame while held, and resume playing
		// on release.
		if (base.gameObject.transform.name == "toyMagnifyngGlass")
		{
			base.gameObject.GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
		}
		if (base.gameObject.transform.name == "toyNeedle")
		{
			base.gameObject.GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
		}
		// Each family loop acts only when this object's own name equals one of its numbered names.
		// Find returns null for names with no active object, and the null check skips those.
		for (int i = 0; i < 8; i++)
		{
			GameObject bbtoy = GameObject.Find("bbtoy" + (i + 1));
			if (bbtoy != null && base.gameObject.transform.name == bbtoy.transform.name)
			{
				// Dragging bbtoyN shows the matching toyN as a faint ghost at a quarter alpha;
				// OnMouseUp hides it again with alpha 0.
				GameObject.Find("toy" + (i + 1)).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.25f);
				base.gameObject.transform.GetComponent<Renderer>().sortingOrder = 5;
			}
		}
		for (int j = 0; j < 8; j++)
		{
			GameObject toy = GameObject.Find("toy" + (j + 1));
			if (toy != null && base.gameObject.transform.name == toy.transform.name)
			{
				base.gameObject.transform.localScale = new Vector2(0.5f, 0.5f);
				base.gameObject.transform.GetComponent<Renderer>().sortingOrder = 20;
				// Index 1 is toy2, whose two children both need lifting above the parent at 20.
				// Every other toy lifts only its first child, so each must have at least one
				// child.
				if (j == 1)
				{
					base.gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 21;
					base.gameObject.transform.GetChild(1).GetComponent<Renderer>().sortingOrder = 21;
				}
				else
				{
					base.gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 21;
				}
			}
		}
		for (int k = 0; k < 8; k++)
		{
			GameObject mtoy = GameObject.Find("mtoy" + (k + 1));
			if (mtoy != null && base.gameObject.transform.name == mtoy.transform.name)
			{
				base.gameObject.transform.localScale = new Vector2(1.3f, 1.3f);
				base.gameObject.transform.GetComponent<Renderer>().sortingOrder = 20;
			}
		}
		for (int l = 0; l < 8; l++)
		{
			GameObject btoy = GameObject.Find("btoy" + (l + 1));
			if (btoy != null && base.gameObject.transform.name == btoy.transform.name)
			{
				base.gameObject.transform.localScale = new Vector2(0.8f, 0.8f);
				base.gameObject.transform.GetComponent<Renderer>().sortingOrder = 20;
				if (l == 1)
				{
					base.gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 21;
					base.gameObject.transform.GetChild(1).GetComponent<Renderer>().sortingOrder = 21;
				}
				else
				{
					base.gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 21;
				}
			}
		}
		for (int m = 0; m < 8; m++)
		{
			GameObject btoyy = GameObject.Find("btoyy" + (m + 1));
			if (btoyy != null && base.gameObject.transform.name == btoyy.transform.name)
			{
				// Dragging btoyyN shows the first child of rToyN at full alpha.
				GameObject.Find("rToy" + (m + 1)).transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
		}
		for (int n = 0; n < 8; n++)
		{
			GameObject rToy = GameObject.Find("rToy" + (n + 1));
			if (rToy != null && base.gameObject.transform.name == rToy.transform.name)
			{
				iTween.Stop(base.gameObject);
				// Stops any running tween and frees the children, so they stay where they are
				// while only the rToy itself moves.
				base.gameObject.transform.DetachChildren();
				base.gameObject.transform.GetComponent<Renderer>().sortingOrder = 23;
				base.gameObject.transform.localScale = new Vector2(0.7f, 0.7f);
			}
		}
	}

	private void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + this.offset;
		base.transform.position = curPosition;
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{
		// The snap back happens before any other release handling, so a drop never leaves the
		// object where it was let go.
		base.gameObject.transform.position = DragToy.setPosOnUP;
		for (int i = 0; i < 8; i++)
		{
			GameObject bbtoy = GameObject.Find("bbtoy" + (i + 1));
			if (bbtoy != null && base.gameObject.transform.name == bbtoy.transform.name)
			{
				GameObject.Find("toy" + (i + 1)).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
		}
		Cursor.visible = true;
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
		if (base.gameObject.transform.name == "toyMagnifyngGlass")
		{
			base.gameObject.GetComponent<tk2dSpriteAnimator>().Play();
		}
		if (base.gameObject.transform.name == "toyNeedle")
		{
			base.gameObject.GetComponent<tk2dSpriteAnimator>().Play();
		}
		for (int i = 0; i < 8; i++)
		{
			GameObject btoyy = GameObject.Find("btoyy" + (i + 1));
			if (btoyy != null && base.gameObject.transform.name == btoyy.transform.name)
			{
				// The tag must be integer text for int.Parse to succeed. Only a tag of 1 hides the
				// rToy child again; otherwise it stays visible after release.
				if (int.Parse(base.gameObject.tag) == 1)
				{
					GameObject.Find("rToy" + (i + 1)).transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				}
				base.gameObject.transform.GetComponent<Renderer>().sortingOrder = 5;
			}
		}
		for (int j = 0; j < 8; j++)
		{
			GameObject rToy = GameObject.Find("rToy" + (j + 1));
			if (rToy != null && base.gameObject.transform.name == rToy.transform.name)
			{
				// Release always resets scale to 1, whatever the object's scale was before the
				// press, and puts rToy objects at the lowest order used here.
				base.gameObject.transform.localScale = new Vector2(1f, 1f);
				base.gameObject.transform.GetComponent<Renderer>().sortingOrder = 1;
			}
		}
		for (int k = 0; k < 8; k++)
		{
			GameObject toy = GameObject.Find("toy" + (k + 1));
			if (toy != null && base.gameObject.transform.name.Equals(toy.transform.name))
			{
				base.gameObject.transform.localScale = new Vector2(1f, 1f);
				// Resting order is 10 for the toy and 11 for its children, ten below the values
				// used while dragging, so a held toy draws above resting ones.
				base.gameObject.transform.GetComponent<Renderer>().sortingOrder = 10;
				if (k == 1)
				{
					base.gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 11;
					base.gameObject.transform.GetChild(1).GetComponent<Renderer>().sortingOrder = 11;
				}
				else
				{
					base.gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 11;
				}
			}
		}
		for (int l = 0; l < 8; l++)
		{
			GameObject mtoy = GameObject.Find("mtoy" + (l + 1));
			if (mtoy != null && base.gameObject.transform.name.Equals(mtoy.transform.name))
			{
				base.gameObject.transform.localScale = new Vector2(1f, 1f);
				base.gameObject.transform.GetComponent<Renderer>().sortingOrder = 10;
			}
		}
		for (int m = 0; m < 8; m++)
		{
			GameObject btoy = GameObject.Find("btoy" + (m + 1));
			if (btoy != null && base.gameObject.transform.name.Equals(btoy.transform.name))
			{
				base.gameObject.transform.localScale = new Vector2(1f, 1f);
				base.gameObject.transform.GetComponent<Renderer>().sortingOrder = 10;
				if (m == 1)
				{
					base.gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 11;
					base.gameObject.transform.GetChild(1).GetComponent<Renderer>().sortingOrder = 11;
				}
				else
				{
					base.gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 11;
				}
			}
		}
	}
}
