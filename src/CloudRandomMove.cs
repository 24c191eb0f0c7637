/*
 * Drifts the object between random points inside the minWidth..maxWidth by minHeight..maxHeight
 * box, each leg a linear iTween lasting time seconds. Every tween names changePositon on this
 * object as its onComplete callback, so finishing one leg starts the next.
 */
using UnityEngine;

public class CloudRandomMove : MonoBehaviour {

	public float maxHeight;
	public float maxWidth;
	public float minHeight;
	public float minWidth;
	public float time;
	
	// Use this for initialization
	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("x", GetRandomNumber(minWidth,maxWidth), "y", GetRandomNumber(minHeight,maxHeight), "time", time, "onComplete", "changePositon", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void changePositon()
	{
		iTween.MoveTo(gameObject, iTween.Hash("x", GetRandomNumber(minWidth,maxWidth), "y", GetRandomNumber(minHeight,maxHeight), "time", time, "onComplete", "changePositon", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
	}
	
	public float GetRandomNumber(float minimum, float maximum)
	{ 
	    // The float overload of Range, so the result can equal either bound.
	    return UnityEngine.Random.Range(minimum, maximum);
	}
	
	/// <summary>
	/// Lets other code restart the chain with a fresh random target.
	/// </summary>
	public void StartAgainMovement()
	{
		iTween.MoveTo(gameObject, iTween.Hash("x", GetRandomNumber(minWidth,maxWidth), "y", GetRandomNumber(minHeight,maxHeight), "time", time, "onComplete", "changePositon", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
	}
	
}
