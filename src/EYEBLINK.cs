/*
 * Makes a sprite blink forever. It stays hidden for a random time between timeMin and timeMax,
 * stays visible for a quarter of that range, and then repeats.
 */
using System;
using System.Collections;
using UnityEngine;

public class EYEBLINK : MonoBehaviour
{
	public float timeMax;

	public float timeMin;

	private void Start()
	{
		base.StartCoroutine(this.blinkEffect());
	}

	private void Update()
	{
	}

	private IEnumerator blinkEffect()
	{
		base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		yield return new WaitForSeconds(UnityEngine.Random.Range(this.timeMin, this.timeMax));
		base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(UnityEngine.Random.Range(this.timeMin / 4f, this.timeMax / 4f));
		// Starts a fresh copy and lets this one end, so one blink loop runs at a time. For
		// example, timeMin 2 and timeMax 4 give 2 to 4 s hidden and 0.5 to 1 s shown.
		base.StartCoroutine(this.blinkEffect());
		yield break;
	}
}
