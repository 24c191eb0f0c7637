/*
 * Rotates this object once on Start with an easeOutBack iTween. It then waits time plus delay
 * seconds and sends the named message to targetObject, but only if that object and a message name
 * are both set.
 */
using UnityEngine;
using System.Collections;

public class DhakanEffect : MonoBehaviour
{

	public string rotationAlong ;

	public float angle;
	public float speed;
	public float time;
	
	public GameObject targetObject;
	public string postActionName;
	public float delay;

	// Use this for initialization
	void Start () {

	
		iTween.RotateTo (gameObject, iTween.Hash (rotationAlong, (angle), "speed", speed, "time", (time), "easeType", iTween.EaseType.easeOutBack , "delay",delay));

		StartCoroutine(postActionCall());

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator postActionCall()
	{
		// The wait covers the tween's start delay plus its duration.
		yield return new WaitForSeconds(time+delay);
		
		if(targetObject && !postActionName.Equals(string.Empty)){
			
			targetObject.SendMessage(  postActionName );
			
		}
		
	}
	
}
