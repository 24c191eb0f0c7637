/*
 * Moves the object along x to 6 with a linear iTween lasting time seconds.
 */
using UnityEngine;
using System.Collections;

public class CloudMovement : MonoBehaviour {

	public float time;
	// Use this for initialization
	void Start () {
		
		iTween.MoveTo(gameObject, iTween.Hash("x", 6f, "easeType", iTween.EaseType.linear, "time", time, "looptype", iTween.LoopType.loop));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Tweens to x = -6, then after time seconds starts moveRight, which tweens to x = 5 and starts
	/// moveLeft, so the two alternate endlessly.
	/// </summary>
	IEnumerator moveLeft()
	{
		iTween.MoveTo(gameObject, iTween.Hash("x", -6f, "easeType", iTween.EaseType.linear, "time", time));
		yield return new WaitForSeconds(time);
		StartCoroutine(moveRight());
	}
	
	IEnumerator moveRight()
	{
		iTween.MoveTo(gameObject, iTween.Hash("x", 5f, "easeType", iTween.EaseType.linear, "time", time));
		yield return new WaitForSeconds(time);
		StartCoroutine(moveLeft());
	}
	
}
