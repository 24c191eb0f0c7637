/*
 * Paints a trail while this object is dragged: each drag frame moves it with the cursor, keeps the
 * SoundPaint audio playing and clones P_DepthMask under Ps_MaskClone, and mouse up plays
 * BallParticle. All of these objects are looked up by name and must exist.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragColor : MonoBehaviour
{
	public  event System.Action ActionDownEvent;
	public  event System.Action ActionMoveEvent;
	public  event System.Action ActionUpEvent;
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject MaskClones;
	public GameObject MaskObject;
	void OnMouseDown()
	{
		MaskClones = GameObject.Find ("Ps_MaskClone");
		MaskObject = GameObject.Find ("P_DepthMask");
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
		if(!GameObject.Find ("SoundPaint").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find ("SoundPaint").GetComponent<AudioSource>().Play ();
			
		}
		// One clone is added per drag frame and none are removed here; the parent is set first,
		// then the world position is moved to 0.20 left of and 0.35 below the cursor point,
		// replacing the spawn offset.
		GameObject inst = (GameObject)Instantiate (MaskObject, new Vector3(curPosition.x-0.55f,curPosition.y-0.25f,0f),Quaternion.identity);
		inst.transform.parent = MaskClones.transform;
		inst.transform.position = new Vector3(curPosition.x-0.20f,curPosition.y-0.35f,0f);
		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}
	}
	void OnMouseUp()
	{
		
		GameObject.Find("BallParticle").GetComponent<ParticleSystem>().Play();
		Cursor.visible=true;
		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}
}
