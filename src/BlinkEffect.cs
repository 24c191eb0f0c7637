/*
 * Makes a tk2dSprite blink by setting its alpha to 0 and then 1, each phase lasting a random time
 * between timeMin and timeMax.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {
	public float timeMin, timeMax;
	// Use this for initialization
	void Start () {
		StartCoroutine(blinkEffect());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator blinkEffect()
	{
		gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		yield return new WaitForSeconds(Random.Range(timeMin,timeMax));
		
		gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		yield return new WaitForSeconds(Random.Range(timeMin,timeMax));
		// Restarts itself, so the blink repeats indefinitely.
		StartCoroutine(blinkEffect());
	}
}
