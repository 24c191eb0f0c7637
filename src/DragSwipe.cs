/*
 * Turns repeated down-left swipes on this object into fill steps for an injection puzzle, and
 * snaps the object back to where the press began on release. A press records the start position
 * and sorting order. Each drag frame that lands below and left of both that start and the c10
 * object adds to a counter, and the fourth such frame starts onInj. onInj advances the filler and
 * injection sprites; after six steps it tags the filler "100", plays effects and slides the puzzle
 * and the tool away.
 */
using System;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragSwipe : MonoBehaviour
{
	public static Vector3 setPosOnUP;
	public Vector2 dummLensPos = default(Vector2);
	private int z;
	private int imgCounter;
	private int counter;
	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	private bool once;

	private Vector3 screenPoint;

	private Vector3 offset;

	private void OnMouseDown()
	{
		// A tag of "100" marks the injection as full, so no further swipes start or move.
		if (GameObject.Find("injectionFiller").tag == "100")
		{
			return;
		}
		this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
		Cursor.visible = false;
		// Static, so every DragSwipe shares it; OnMouseUp moves the object back here.
		DragSwipe.setPosOnUP = base.gameObject.transform.position;
		this.z = base.gameObject.transform.GetComponent<Renderer>().sortingOrder;
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
	}

	private void OnMouseDrag()
	{
		if (GameObject.Find("injectionFiller").tag == "100")
		{
			return;
		}
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + this.offset;
		if (curPosition.x < DragSwipe.setPosOnUP.x && curPosition.y < DragSwipe.setPosOnUP.y && curPosition.x < GameObject.Find("c10").transform.position.x && curPosition.y < GameObject.Find("c10").transform.position.y)
		{
			this.counter++;
			Debug.Log("counter" + this.counter);
			// Example: four frames in the zone raise counter to 4, which passes the check. The
			// value -110 then keeps further frames from triggering again until onInj resets the
			// counter to 0 half a second later.
			if (this.counter > 3)
			{
				this.counter = -110;
				base.StartCoroutine(this.onInj());
			}
		}
		else if (this.ActionMoveEvent != null)
		{
			// Only frames outside the swipe zone raise the move event, and they neither count nor
			// reset the counter.
			this.ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{
		this.counter = 0;
		base.gameObject.transform.GetComponent<Renderer>().sortingOrder = this.z;
		base.gameObject.transform.position = DragSwipe.setPosOnUP;
		Cursor.visible = true;
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
	}

	private IEnumerator onInj()
	{
		// imgCounter goes from 1 to 6 over the first six calls, picking sprites filler1 to filler6
		// and inj1 to inj6. The seventh call finds 6 and takes the completion branch.
		if (this.imgCounter <= 5)
		{
			this.imgCounter++;
			GameObject.Find("indC2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("injectionFiller").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("injectionFiller").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("filler" + this.imgCounter));
			GameObject.Find("INJ").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("INJ").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("inj" + this.imgCounter));
			yield return new WaitForSeconds(0.5f);
			this.counter = 0;
			yield return new WaitForSeconds(0.5f);
			// Still 0 means no qualifying drag frame arrived during the last half second, so the
			// hidden indicator is shown again.
			if (this.counter == 0)
			{
				GameObject.Find("indC2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
		}
		else
		{
			GameObject.Find("injectionFiller").tag = "100";
			GameObject.Find("indC2").SetActive(false);
			GameObject.Find("p1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("bell").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("injectionPuzzle"), iTween.Hash(new object[]
			{
				"y",
				-8f,
				"time",
				1.5f,
				"delay",
				0.5f
			}));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("injectiontool"), iTween.Hash(new object[]
			{
				"x",
				-1.53f,
				"time",
				1f,
				"delay",
				0.5f
			}));
		}
		yield break;
	}
}
