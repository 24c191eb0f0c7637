/*
 * Blinks the sprite forever with equal hidden and visible phases, each lasting time seconds. Every
 * cycle starts a new coroutine and lets the old one end, so one loop runs at once.
 */
using System.Collections;
using UnityEngine;

public class EYEBLINK1 : MonoBehaviour
{
	public float time;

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
		yield return new WaitForSeconds(this.time);
		base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(this.time);
		base.StartCoroutine(this.blinkEffect());
		yield break;
	}
}
